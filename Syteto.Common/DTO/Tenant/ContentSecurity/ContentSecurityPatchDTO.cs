/*
 * Patch request for content security that adds nothing to the EntityPatchDTO base.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.ContentSecurity;

[SwaggerSchema("Patch request for an individual Content Security")]
[SwaggerTag("Content Security")]
public class ContentSecurityPatchDTO : EntityPatchDTO
{
}
