using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Routing;

/// <summary>
/// Patch body for a route; it adds no fields to the base patch.
/// </summary>
[SwaggerTag("Routing", null!)]
[SwaggerSchema("Patch request for an individual Routing")]
public class RoutingPatchDTO : EntityPatchDTO
{
}
