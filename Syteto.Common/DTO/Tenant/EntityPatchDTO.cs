/*
 * Partial-update payload: every member can be null, including IsActive as bool?, so a client can
 * leave any field unset instead of sending a value.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant.Workload;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant;

public class EntityPatchDTO
{
    /// <summary>
    /// Unlike EntityDTO, Name and Description here use RegExpression.ExtendedAlphaNumeric and carry
    /// no InputSanitizer.
    /// </summary>
    [MaxLength(128, ErrorMessage = "Maximum {1} characters allowed for name")]
    [StringValidation(RegExpression.ExtendedAlphaNumeric)]
    [SwaggerSchema("New Name for the identified entity")]
    public string Name { get; set; }

    [StringValidation(RegExpression.ExtendedAlphaNumeric)]
    [SwaggerSchema(Description = "New Description for the identified entity")]
    public string Description { get; set; }

    [SwaggerSchema(Format = "boolean", Description = "New Status for the identified entity")]
    public bool? IsActive { get; set; }

    [SwaggerSchema("New Tags for the identified entity")]
    public List<TagDTO> Tags { get; set; }
}
