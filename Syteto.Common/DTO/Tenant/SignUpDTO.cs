/*
 * Registration request: first name, last name and company name are 2 to 64 characters and must
 * pass the pure-alphanumeric check, the email is checked against RegExpression.Email, and a
 * RecaptchaToken is required.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant;

public class SignUpDTO
{
    [Required]
    [StringLength(64, MinimumLength = 2)]
    [Syteto.Common.Validation.StringValidation(Syteto.Common.Validation.RegExpression.PureAlphanumeric)]
    public string FirstName { get; set; }

    [Required]
    [StringLength(64, MinimumLength = 2)]
    [Syteto.Common.Validation.StringValidation(Syteto.Common.Validation.RegExpression.PureAlphanumeric)]
    public string LastName { get; set; }

    [Required]
    [DataType(DataType.EmailAddress)]
    [Syteto.Common.Validation.StringValidation(Syteto.Common.Validation.RegExpression.Email)]
    public string Email { get; set; }

    [Required]
    [StringLength(64, MinimumLength = 2)]
    [Syteto.Common.Validation.StringValidation(Syteto.Common.Validation.RegExpression.PureAlphanumeric)]
    public string CompanyName { get; set; }

    /// <summary>
    /// RequireTrue rejects false, so an unticked box fails with this message; [Required] would not,
    /// as a bool is never null.
    /// </summary>
    [RequireTrue(ErrorMessage = "Please review and indicate your acceptance of the Terms of Service and Privacy Policy")]
    public bool AcceptAgreements { get; set; }

    [Required]
    public string RecaptchaToken { get; set; }
}
