/*
 * Two email-token shapes: ConfirmEmailDTO requires a token, valid email and password;
 * TokenVerificationDTO carries token, purpose and email without validation attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant;

public class ConfirmEmailDTO
{
    [Required]
	public string Token { get; set; }

    [Required]
    [DataType(DataType.EmailAddress)]
    [EmailAddress]
    public string Email { get; set; }

    [Required]
    public string Password { get; set; }
}

public class TokenVerificationDTO
{
	public string Token { get; set; }
	public string Purpose { get; set; }
	public string Email { get; set; }
}
