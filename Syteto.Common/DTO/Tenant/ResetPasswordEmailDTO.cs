/*
 * Reset-password request: token, email and new password are all required, and the email must pass
 * EmailAddress validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant;

public class ResetPasswordEmailDTO
{
    [Required]
    public string Token { get; set; }

    [Required]
    [EmailAddress]
    [DataType(DataType.EmailAddress)]
    public string Email { get; set; }

    [Required]
    public string newPassword { get; set; }
}
