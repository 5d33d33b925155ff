/*
 * Version 2 read model of an access policy. Each related entity is returned as an EntityMetaDTO
 * instead of a bare Guid or the full embedded DTO used by PolicyExternalDTO.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy.v2;

[SwaggerSchema("Individual Access Policy")]
[SwaggerTag("Access Policy")]
public class GetPolicyDTO : AccessEntityDTO
{
    [SwaggerSchema("Client Workload associated with this Access Policy")]
    public EntityMetaDTO? ClientWorkload { get; set; }
    [SwaggerSchema("Server Workload associated with this Access Policy")]
    public EntityMetaDTO? ServerWorkload { get; set; }
    [SwaggerSchema("Trust Providers associated with this Access Policy")]
    public List<EntityMetaDTO>? TrustProviders { get; set; }
    /// <summary>
    /// Returns providers as a list of EntityMetaDTO. The per-provider mapping fields accepted by
    /// CreatePolicyDTO are not part of this shape.
    /// </summary>
    [SwaggerSchema("Credential Providers associated with this Access Policy")]
    public List<EntityMetaDTO>? CredentialProviders { get; set; }
    [SwaggerSchema("Access Conditions associated with this Access Policy")]
    public List<EntityMetaDTO>? AccessConditions { get; set; }
    [SwaggerSchema("Content Security associated with this Access Policy")]
    public List<EntityMetaDTO>? ContentSecurity { get; set; }
}
