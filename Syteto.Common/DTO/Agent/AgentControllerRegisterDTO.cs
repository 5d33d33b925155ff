/*
 * Request bodies for registering an agent controller. The first carries a full AssessmentDTO,
 * while the second nests only the controller's id, version and git SHA. Both use the same JSON
 * names, so on the wire they differ only in what the assessment object holds.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Agent;

public class AgentControllerRegisterDTO
{
    [JsonPropertyName("externalId")]
    public string ExternalId { get; set; }

    [JsonPropertyName("deviceCode")]
    public string DeviceCode { get; set; }

    [JsonPropertyName("assessment")]
    public AssessmentDTO Assessment { get; set; }
}

/// <summary>
/// Body of the legacy device-code registration.
/// </summary>
public class ObsoleteAgentControllerRegisterDTO
{
    [JsonPropertyName("deviceCode")]
    public string DeviceCode { get; set; }

    [JsonPropertyName("externalId")]
    public string ExternalId { get; set; }

    [JsonPropertyName("assessment")]
    public AgentControllerAssesmentDTO Assessment { get; set; }
}
