/*
 * Maps two JSON keys onto typed Wiz settings; Validate range-checks maxLastSeenSeconds only for
 * "WizIntegrationApi".
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition;

using System.Text.Json.Serialization;

public class WizAccessConditionConfigDTO
{
    [JsonPropertyName("maxLastSeenSeconds")]
    public int MaxLastSeenSeconds { get; set; }
    
    [JsonPropertyName("containerClusterConnected")]
    public bool ContainerClusterConnected { get; set; }
}
