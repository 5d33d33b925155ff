/*
 * Patch request for an integration that adds no members to EntityPatchDTO, only its own Swagger
 * schema and tag.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Integration;

[SwaggerSchema("Patch request for an individual Integration")]
[SwaggerTag("Integration")]
public class IntegrationPatchDTO : EntityPatchDTO
{
}
