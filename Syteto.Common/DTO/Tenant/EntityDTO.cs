/*
 * Common base for tenant entities: name, description, active flag, tags and audit fields, with
 * attribute validation on the text fields.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant.Workload;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant;

public class EntityDTO
{
    public Guid ExternalId { get; set; }

    /// <summary>
    /// Name is required and capped at 128 characters; MaxLength fills {1} in the message with that
    /// maximum.
    /// </summary>
    [Required]
    [MaxLength(128, ErrorMessage = "Maximum {1} characters allowed for name")]
    [StringValidation(RegExpression.ExtendedAlphaNumericForNameAndDescription)]
    [InputSanitizer]
    [SwaggerSchema("Name of the Entity")]
    public string Name { get; set; }

    [StringValidation(RegExpression.ExtendedAlphaNumericForNameAndDescription)]
    [InputSanitizer]
    [SwaggerSchema("Description of the Entity")]
    public string Description { get; set; }

    [Required]
    [SwaggerSchema(Format = "boolean", Description = "True/False value that determines if this entity is Active or Disabled")]
    public bool IsActive { get; set; }

    public List<TagDTO> Tags { get; set; }

    /// <summary>
    /// Set to the UTC time of construction, so a deserialized payload without this field gets the
    /// time it was deserialized.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime? ModifiedAt { get; set; }
    [StringValidation(RegExpression.Email)]
    public string CreatedBy { get; set; }
    [StringValidation(RegExpression.Email)]
    public string ModifiedBy { get; set; }
}
