/*
 * Resource set with nullable counts of its associated entities, its roles as Guids plus expanded
 * RoleDTOs, user strings and an optional standalone certificate authority id.
 */
using Syteto.Common.DTO.Tenant.Role;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.ResourceSet;

[SwaggerSchema("Individual Resource Set")]
[SwaggerTag("Resource Set")]
public class ResourceSetDTO : EntityDTO
{
    [SwaggerSchema("Server Workloads associated with this Resource Set")]
    public int? ServerWorkloadCount { get; set; }
    [SwaggerSchema("Client Workloads associated with this Resource Set")]
    public int? ClientWorkloadCount { get; set; }
    [SwaggerSchema("Access Policies associated with this Resource Set")]
    public int? AccessPolicyCount { get; set; }
    [SwaggerSchema("Trust Providers associated with this Resource Set")]
    public int? TrustProviderCount { get; set; }
    [SwaggerSchema("Access Conditions associated with this Resource Set")]
    public int? AccessConditionCount { get; set; }
    [SwaggerSchema("Credential Providers associated with this Resource Set")]
    public int? CredentialProviderCount { get; set; }

    [SwaggerSchema("Roles associated with this Resource Set")]
    public List<Guid>? Roles { get; set; }

    /// <summary>
    /// Expanded form of the Roles ids above. This class does not keep the two lists aligned.
    /// </summary>
    [SwaggerSchema("Details of the Roles associated with this Resource Set")]
    public List<RoleDTO>? RolesDetails { get; set; }

    [SwaggerSchema("Users associated with this Resource Set")]
    public List<string>? Users { get; set; }
    [SwaggerSchema("Standalone Certificate Authority associated with this Resource Set")]
    public Guid? StandaloneCertificateAuthority { get; set; }
}
