/*
 * Describes one role for API output, adding to the shared entity fields its permissions, resource
 * sets, user and credential provider counts and a system flag, with Swagger attributes supplying
 * the schema text.
 */
using Syteto.Common.DTO.Tenant.Permission;
using Syteto.Common.DTO.Tenant.ResourceSet;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Role;

[SwaggerTag("Role", null!)]
[SwaggerSchema("Individual Role")]
public class RoleDTO : EntityDTO
{
    /// <summary>
    /// Permissions and ResourceSets start as empty lists, so a role built without them serializes
    /// as empty arrays rather than null. The two counts start at zero.
    /// </summary>
    [SwaggerSchema("Permissions assigned to this Role")]
    public List<PermissionDTO> Permissions { get; set; } = new List<PermissionDTO>();

    [SwaggerSchema("Number of Users associated with this Role")]
    public int UsersCount { get; set; }

    [SwaggerSchema("Number of Credential Providers associated with this Role")]
    public int CredentialProvidersCount { get; set; }
    
    [SwaggerSchema("Resource Sets assigned to this Role")]
    public List<ResourceSetDTO> ResourceSets { get; set; } = new List<ResourceSetDTO>();
    
    [SwaggerSchema("True if this is a system included Role (e.g. SuperAdmin or Auditor)")]
    public bool IsSystem { get; set; }
}
