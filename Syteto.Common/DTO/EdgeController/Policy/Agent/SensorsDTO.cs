using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// Security sensor data for enhanced Client Workload attestation
/// </summary>
[SwaggerSchema("Security sensor data for enhanced Client Workload attestation")]
public class SensorsDTO
{
    /// <summary>
    /// CrowdStrike agent information for endpoint security attestation
    /// </summary>
    [JsonPropertyName("crowdStrike")]
    public CrowdStrikeDTO CrowdStrike { get; set; }
}

/// <summary>
/// CrowdStrike agent information for endpoint security attestation
/// </summary>
[SwaggerSchema("CrowdStrike agent information for endpoint security attestation")]
public class CrowdStrikeDTO
{
    /// <summary>
    /// Unique identifier for the CrowdStrike agent
    /// </summary>
    [SwaggerSchema(Description = "Unique identifier for the CrowdStrike agent")]
    [JsonPropertyName("agentId")]
    public string AgentId { get; set; }
}
