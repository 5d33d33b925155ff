/*
 * Carries the current and new password, both required; the display names appear in validation
 * messages.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.User;

public class ChangePasswordDTO
{
    [Required]
    [Display(Name = "Current password")]
    public string OldPassword { get; set; }

    [Required]
    [Display(Name = "New password")]
    public string NewPassword { get; set; }
}
