/*
 * Maps six camelCase JSON keys onto typed CrowdStrike settings; a key missing from the JSON leaves
 * its property at the default, false or 0.
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition;

using System.Text.Json.Serialization;

public class CrowdStrikeAccessConditionConfigDTO
{
    /// <summary>
    /// AccessConditionDTO.Validate checks this same key for the range 1 to 31449600, but only when
    /// IntegrationType is "CrowdStrike".
    /// </summary>
    [JsonPropertyName("maxLastSeenSeconds")]
    public int MaxLastSeenSeconds { get; set; }
    
    [JsonPropertyName("matchHostname")]
    public bool MatchHostname { get; set; }
    
    [JsonPropertyName("matchSerialNumber")]
    public bool MatchSerialNumber { get; set; }
    
    [JsonPropertyName("preventRestrictedFunctionalityMode")]
    public bool PreventRestrictedFunctionalityMode { get; set; }
    
    [JsonPropertyName("matchMacAddress")]
    public bool MatchMacAddress { get; set; }
    
    [JsonPropertyName("matchLocalIP")]
    public bool MatchLocalIP { get; set; }
}
