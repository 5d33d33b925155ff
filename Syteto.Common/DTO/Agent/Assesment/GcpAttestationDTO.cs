/*
 * Extends the identity token payload with a Base64 instance document, so GCP requests carry both
 * identityToken and instanceDocument fields.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Agent.Assesment;

[SwaggerSchema(Description = "GCP-specific attestation data for Client Workload identification")]
public class GcpAttestationDTO : IdentityTokenAttestationDTO
{
    [SwaggerSchema(Description = "Base64-encoded GCP instance identity document")]
    [JsonPropertyName("instanceDocument")]
    public string? InstanceDocument { get; set; }
}
