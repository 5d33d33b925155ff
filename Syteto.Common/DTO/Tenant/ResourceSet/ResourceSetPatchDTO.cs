/*
 * Patch request for a resource set that adds no members to EntityPatchDTO, only its own Swagger
 * schema and tag.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.ResourceSet;

[SwaggerSchema("Patch Request for an Individual Resource Set")]
[SwaggerTag("Resource Set")]
public class ResourceSetPatchDTO : EntityPatchDTO
{
}
