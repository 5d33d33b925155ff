/*
 * Free-text note attached to an access policy, with its creation time and author. Only the note
 * text is marked required.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy;

[SwaggerSchema("Individual Note created for an Access Policy")]
[SwaggerTag("Access Policy")]
public class PolicyNoteDTO
{
    [Required]
    [StringValidation(RegExpression.ExtendedAlphaNumeric)]
    [StringLength(1024, MinimumLength = 1, ErrorMessage = "Minimum 1, Maximum 1024 characters")]
    [SwaggerSchema("Note added to an Access Policy by a User")]
    public string? Note { get; set; }

    [SwaggerSchema("Timestamp the Note was created")]
    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// No [Required] here, unlike Note, so the author may be left out of the request.
    /// </summary>
    [StringValidation(RegExpression.Email)]
    [SwaggerSchema("Email address of the User who created the Access Policy Note")]
    public string? CreatedBy { get; set; }
}
