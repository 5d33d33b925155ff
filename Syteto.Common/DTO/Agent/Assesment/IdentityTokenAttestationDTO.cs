/*
 * JSON payload with a single identityToken string. The property is nullable, so a missing field
 * leaves it null despite the null! initializer.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Agent.Assesment;

[SwaggerSchema(Description = "JWT-based identity token attestation for CI/CD platforms")]
public class IdentityTokenAttestationDTO
{
    [SwaggerSchema(Description = "Identity token for workload attestation")]
    [JsonPropertyName("identityToken")]
    public string? IdentityToken { get; set; } = null!;
}
