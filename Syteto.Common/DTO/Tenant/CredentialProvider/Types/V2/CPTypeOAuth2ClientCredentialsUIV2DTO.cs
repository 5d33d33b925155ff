/*
 * Holds an OAuth 2.0 client-credentials provider. The constructor sets Type to
 * "oauth-client-credential" to match the base discriminator, and only ClientID and the token
 * endpoint Url are required, with messages from the CredentialProviderValidation resources.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Strings.Tenant;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeOAuth2ClientCredentialsUIV2DTO : CredentialProviderV2DTO
{
    public CPTypeOAuth2ClientCredentialsUIV2DTO()
    {
        Type = "oauth-client-credential";
    }

    [Required(ErrorMessageResourceName = "OAuth2_ClientID_RequiredErrorMessage", ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [SwaggerSchema("OAuth Client ID ")]
    [DisplayName("Client ID")]
    public string? ClientID { get; set; }

    [SwaggerSchema("OAuth Client Secret")]
    [DisplayName("Client Secret")]
    [PasswordPropertyText(true)]
    public string? ClientSecret { get; set; }

    [SwaggerSchema("OAuth Scopes")]
    [DisplayName("Scopes")]
    public string? Scope { get; set; }

    [SwaggerSchema("Custom Claims that are added to the Access Token")]
    [DisplayName("Custom Parameters")]
    public List<CPTypeOAuth2CustomParameters>? CustomParameters { get; set; }

    /// <summary>
    /// Only presence is checked; this URL has no StringValidation, unlike the URLs of the
    /// authorization-code provider.
    /// </summary>
    [Required(ErrorMessageResourceName = "OAuth2_TokenURL_RequiredErrorMessage", ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [SwaggerSchema("OAuth Token URL for handling token requests")]
    [DisplayName("Token Endpoint URL")]
    public string? Url { get; set; }

    /// <summary>
    /// The null entry lets the field be omitted. Any other value must equal "postBody" or
    /// "authHeader" exactly, so "PostBody" fails.
    /// </summary>
    [AllowedValues(["postBody", "authHeader", null], ErrorMessage = "Invalid credential style")]
    [SwaggerSchema("Defines how credential would be transmitted. Accepted value: 'postBody', 'authHeader'")]
    [DisplayName("CredentialStyle")]
    public string? CredentialStyle { get; set; }
}
