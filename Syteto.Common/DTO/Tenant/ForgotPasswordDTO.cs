/*
 * Requires an email passing EmailAddress validation plus a RecaptchaToken.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant;

public class ForgotPasswordDTO
{
    [Required]
    [EmailAddress]
    public string Email { get; set; }

    [Required]
    public string RecaptchaToken { get; set; }
}
