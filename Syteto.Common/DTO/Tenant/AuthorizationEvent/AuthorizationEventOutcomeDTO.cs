/*
 * Gives one event's result and an optional reason. Serialization drops the reason when it is null,
 * while result has no such condition and is written even when null.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.AuthorizationEvent;

[SwaggerSchema("Outcome of an individual Syteto Access Authorization Event")]
[SwaggerTag("Access Authorization Event")]
public class AuthorizationEventOutcomeDTO
{
    [SwaggerSchema("Result of an individual Syteto Access Authorization Event")]
    [JsonPropertyName("result")]
    public string? Result { get; set; }

    [SwaggerSchema("Reason for the Result of an individual Syteto Access Authorization Event")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonPropertyName("reason")]
    public string? Reason { get; set; }
}
