/*
 * Extends the entity result with the expected values of the evaluated attribute. The array is
 * dropped from written JSON when null, and order 7 places it after properties with lower order
 * numbers.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.AuthorizationEvent;

using Swashbuckle.AspNetCore.Annotations;

[SwaggerSchema("Individual Access Entity Attestation Result of an Syteto Access Authorization Event")]
[SwaggerTag("Access Authorization Event")]
public class AuthorizationEventAttestationResultDTO(): AuthorizationEventEntityResultDTO()
{
    [SwaggerSchema("Expected values for the evaluated attribute")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonPropertyName("expectedValues")]
    [JsonPropertyOrder(7)]
    public string[]? ExpectedValues { get; set; }
}
