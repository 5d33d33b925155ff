using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

/// <summary>
/// These sections are neither nullable nor defaulted; a payload missing one leaves that property
/// null.
/// </summary>
public class EventDTO
{
    [JsonPropertyName("meta")]
    public EventMetaDTO Meta { get; set; }

    [JsonPropertyName("network")]
    public EventNetworkDTO Network { get; set; }

    [JsonPropertyName("outcome")]
    public EventOutcomeDTO Outcome { get; set; }
    
    [JsonPropertyName("application")]
    public EventApplicationDTO Application { get; set; }
    
    [JsonPropertyName("workload")]
    public EventWorkloadDTO Workload { get; set; }
    
    /// <summary>
    /// Extension data for unknown or future JSON properties.
    /// This ensures forward compatibility with new fields added in the future.
    /// </summary>
    [JsonExtensionData] 
    public Dictionary<string, JsonElement>? ExtensionData { get; set; }
}
