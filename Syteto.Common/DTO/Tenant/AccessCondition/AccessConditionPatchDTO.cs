namespace Syteto.Common.DTO.Tenant.AccessCondition;

using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// Patch Request DTO for individual Access Condition.
/// </summary>
[SwaggerSchema("Patch Request DTO for individual Access Condition")]
[SwaggerTag("Access Condition")]
public class AccessConditionPatchDTO : EntityPatchDTO;
