/*
 * OIDC discovery result: authorization, token and introspection URLs and the issuer, or an error
 * flag and message.
 */
namespace Syteto.Common.DTO.Oidc;

public class OidcDiscoveryDTO
{
    public string AuthorizationUrl { get; set; }
    public string TokenUrl { get; set; }
    public string IntrospectionUrl { get; set; }
    public bool IsError { get; set; }
    public string ErrorMessage { get; set; }
    public string Issuer { get; set; }
}
