/*
 * SSO login input: Email must be present for validation to pass, while the type and URLs are
 * optional.
 */
using System.ComponentModel.DataAnnotations;
#nullable disable

namespace Syteto.Common.DTO.IdentityServer;

public class SsoLoginInputDTO
{
    [Required]
    public string Email { get; set; }
    public string SsoType { get; set; }
    public string ReturnUrl { get; set; }
    public string AdminAppBaseUrl { get; set; }
}
