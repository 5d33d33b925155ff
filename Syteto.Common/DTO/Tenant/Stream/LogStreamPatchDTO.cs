/*
 * Log stream patch request, adding only Swagger metadata to EntityPatchDTO.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Stream;

[SwaggerTag("Log Stream", null!)]
[SwaggerSchema("Patch Request for an individual of Log Stream")]
public class LogStreamPatchDTO : EntityPatchDTO
{
}
