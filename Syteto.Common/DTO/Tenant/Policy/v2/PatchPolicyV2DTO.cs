/*
 * Version 2 patch body for an access policy that uses the same credential mapping list as
 * CreatePolicyDTO. Action is JsonIgnore'd for server-side use, and unlike PolicyPatchDTO there is
 * no Priority.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy.v2;

[SwaggerSchema("Patch request for an Access Policy")]
[SwaggerTag("Access Policy")]
public class PatchPolicyV2DTO : EntityPatchDTO
{
    /// <summary>
    /// Non-nullable, so an omitted workload in a patch arrives as Guid.Empty rather than null.
    /// </summary>
    [SwaggerSchema("Client Workload associated with this Access Policy")]
    public Guid ClientWorkload { get; set; }
    [SwaggerSchema("Server Workload associated with this Access Policy")]
    public Guid ServerWorkload { get; set; }
    [SwaggerSchema("Credential Providers associated with this Access Policy")]
    public List<PolicyCredentialMappingDTO>? CredentialProviders { get; set; }
    [SwaggerSchema("Trust Providers associated with this Access Policy")]
    public List<Guid>? TrustProviders { get; set; }
    [SwaggerSchema("Access Conditions associated with this Access Policy")]
    public List<Guid>? AccessConditions { get; set; }
    [SwaggerSchema("Content Security associated with this Access Policy")]
    public List<Guid>? ContentSecurity { get; set; }
    
    [JsonIgnore]
    public string? Action { get; set; }
}
