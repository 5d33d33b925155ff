/*
 * Adds a readiness-to-attest field to the shared health payload for JSON responses.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.API;

namespace Syteto.AgentController.Business.Helpers.AgentControllerHealth;

public class AgentControllerHealthDTO : HealthDTO
{
    /// <summary>
    /// A string property, so JSON carries this value as text, not a boolean.
    /// </summary>
    [JsonPropertyName("readyToAttest")]
    public string ReadyToAttest { get; set; }
}
