/*
 * Carries an OIDC URL, its retrieved content and a flag for whether that content is valid.
 */
namespace Syteto.Common.DTO.Tenant.TrustProvider;

public class ValidateOIDCDTO
{
    public string OIDCUrl { get; set; }
    public bool IsValidContent { get; set; }
    public string OIDCContent { get; set; }
}
