/*
 * Extends the shared health payload with a readiness-to-attest field serialized as readyToAttest.
 */
using System.Text.Json.Serialization;

namespace Syteto.AgentController.Business;

public class AgentControllerHealthDTO : Syteto.Common.DTO.API.HealthDTO
{
  [JsonPropertyName("readyToAttest")]
  public string ReadyToAttest { get; set; }
}
