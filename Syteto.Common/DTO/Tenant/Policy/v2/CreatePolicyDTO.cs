/*
 * Version 2 create and update body for an access policy. Credential providers become a list of
 * mapping objects, each stating how a credential is applied, instead of PolicyDTO's single Guid.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy.v2;

[SwaggerSchema("Create/Update Access Policy")]
[SwaggerTag("Access Policy")]
public class CreatePolicyDTO : AccessEntityDTO
{
    [SwaggerSchema("Credential Providers associated with this Access Policy")]
    public List<PolicyCredentialMappingDTO>? CredentialProviders { get; set; }
    [SwaggerSchema("Trust Providers associated with this Access Policy")]
    public List<Guid>? TrustProviders { get; set; }
    [SwaggerSchema("Access Conditions associated with this Access Policy")]
    public List<Guid>? AccessConditions { get; set; }
    [SwaggerSchema("Content Security associated with this Access Policy")]
    public List<Guid>? ContentSecurity { get; set; }
    /// <summary>
    /// No [Required] on either workload here, unlike PolicyDTO, so an omitted workload binds as
    /// Guid.Empty.
    /// </summary>
    [SwaggerSchema("Client Workload associated with this Access Policy")]
    public Guid ClientWorkload { get; set; }
    [SwaggerSchema("Server Workload associated with this Access Policy")]
    public Guid ServerWorkload { get; set; }
}
