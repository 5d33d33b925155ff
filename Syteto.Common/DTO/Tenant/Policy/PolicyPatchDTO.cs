/*
 * Patch request for an access policy, with related entities given as Guids. Action and Priority
 * are JsonIgnore'd, so only server code fills them.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy;

[SwaggerSchema("Patch request for an Access Policy")]
[SwaggerTag("Access Policy")]
public class PolicyPatchDTO : EntityPatchDTO
{
    /// <summary>
    /// Non-nullable, so a patch that omits a workload arrives as Guid.Empty. An omitted
    /// CredentialProvider arrives as null and can be told apart.
    /// </summary>
    [SwaggerSchema("Client Workload associated with this Access Policy")]
    public Guid ClientWorkload { get; set; }
    [SwaggerSchema("Server Workload associated with this Access Policy")]
    public Guid ServerWorkload { get; set; }
    [SwaggerSchema("Credential Provider associated with this Access Policy")]
    public Guid? CredentialProvider { get; set; }
    [SwaggerSchema("Trust Providers associated with this Access Policy")]
    public List<Guid>? TrustProviders { get; set; }
    [SwaggerSchema("Access Conditions associated with this Access Policy")]
    public List<Guid>? AccessConditions { get; set; }
    [SwaggerSchema("Content Security associated with this Access Policy")]
    public List<Guid>? ContentSecurity { get; set; }
    
    [JsonIgnore]
    public string? Action { get; set; }
    /// <summary>
    /// Nullable, so an unset priority is distinguishable from an explicit 0.
    /// </summary>
    [JsonIgnore]
    public int? Priority { get; set; }
}
