/*
 * Holds a SAML login request's email, which is required, plus optional return and admin app URLs.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.IdentityServer;

public class SamlLoginInputDTO
{
    [Required]
    public string Email { get; set; }
    public string ReturnUrl { get; set; }
    public string AdminAppBaseUrl { get; set; }
}
