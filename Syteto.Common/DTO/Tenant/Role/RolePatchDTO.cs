/*
 * Role patch request that adds only Swagger metadata to EntityPatchDTO.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Role;

[SwaggerTag("Role", null!)]
[SwaggerSchema("Patch request for an individual Role")]
public class RolePatchDTO : EntityPatchDTO
{
}
