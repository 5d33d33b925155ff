/*
 * Carries the settings of an OAuth 2.0 authorization-code credential provider as the API exchanges
 * them. The constructor sets Type to "oauth-authorization-code", the discriminator the base class
 * maps to this subtype. Client ID, OAuth URL, authorization URL and token URL are required, with
 * messages from the CredentialProviderValidation resources. Most endpoint URLs must also pass
 * StringValidation with RegExpression.SecureUrl when given. The client fields repeat those of
 * OAuthBaseDTO, but this type derives from CredentialProviderV2DTO directly.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Strings.Tenant;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeOAuth2AuthorizationCodeUIV2DTO : CredentialProviderV2DTO
{
    public CPTypeOAuth2AuthorizationCodeUIV2DTO()
    {
        Type = "oauth-authorization-code";
    }

    [Required(
        ErrorMessageResourceName = "OAuth2_ClientID_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [SwaggerSchema("OAuth Client ID ")]
    [DisplayName("Client ID")]
    public string? ClientID { get; set; }

    /// <summary>
    /// Not required, so a provider can be saved with only a client ID; PasswordPropertyText marks
    /// the value as a password in UI metadata.
    /// </summary>
    [DisplayName("Client Secret")]
    [SwaggerSchema("OAuth Client Secret")]
    [PasswordPropertyText(true)]
    public string? ClientSecret { get; set; }

    [SwaggerSchema("OAuth Scopes")]
    [DisplayName("Scopes")]
    public string? Scope { get; set; }

    [SwaggerSchema("Custom Claims that are added to the Access Token")]
    [DisplayName("Custom Parameters")]
    public List<CPTypeOAuth2CustomParameters>? CustomParameters { get; set; }

    /// <summary>
    /// Each required URL gets two checks: [Required] rejects null or blank, and StringValidation
    /// applies the SecureUrl rule to what is given.
    /// </summary>
    [Required(
        ErrorMessageResourceName = "OAuth2_OAuthURL_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [StringValidation(RegExpression.SecureUrl)]
    [SwaggerSchema("OAuth well-known metadata endpoint")]
    [DisplayName("OAuth Url")]
    public string? OAuthUrl { get; set; }

    [Required(
        ErrorMessageResourceName = "OAuth2_AuthorizationURL_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [StringValidation(RegExpression.SecureUrl)]
    [SwaggerSchema("OAuth Authorization URL for handling authorization requests")]
    [DisplayName("Authorization Url")]
    public string? AuthorizationUrl { get; set; }

        [Required(
            ErrorMessageResourceName = "OAuth2_TokenURL_RequiredErrorMessage",
            ErrorMessageResourceType = typeof(CredentialProviderValidation))]
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("OAuth Token URL for handling token requests")]
        [DisplayName("Token Url")]
        public string? TokenUrl { get; set; }

        /// <summary>
        /// Optional, but a supplied value must still pass the SecureUrl rule.
        /// </summary>
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("Introspection Url of the OAuth 2.0 introspection endpoint, used to validate and obtain metadata about access tokens")]
        [DisplayName("Introspection Url")]
        public string? IntrospectionUrl { get; set; }
        
        /// <summary>
        /// A bool defaults to false, so PKCE stays off unless the client sends true.
        /// </summary>
        [SwaggerSchema("Indicates if Proof Key for Code Exchange (PKCE) protocol flow must be used")]
        [DisplayName("Is PKCE Required")]
        public bool IsPkceRequired { get; set; }

        /// <summary>
        /// Unlike the other URLs here, this one has no StringValidation, and its Swagger format is
        /// empty.
        /// </summary>
        [SwaggerSchema("The callback URL where the Authorization Server sends the Authorization Code", Format = "")]
        [DisplayName("CallBack URL")]
        public string? CallBackUrl { get; set; }

        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("Redirect URL after Syteto successfully completes OAuth authorization. Contact Syteto support (https://identity.example/contact) to enable this feature.")]
        [DisplayName("Final Callback URL")]
        public string? FinalCallbackUrl { get; set; }

        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("Authorization URL to be used for authorization of the Credential Provider by a privileged user")]
        [DisplayName("User Authorization URL")]
        public string? UserAuthorizationUrl { get; set; }

        /// <summary>
        /// Free text with no validation attribute.
        /// </summary>
        [SwaggerSchema("State parameter to maintain state between the authorization request and callback")]
        public string? State { get; set; }

        /// <summary>
        /// Optional; a supplied issuer must pass the same SecureUrl rule as the endpoint URLs.
        /// </summary>
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("Canonical Issuer identifier of the Authorization Server")]
        [DisplayName("Issuer")]
        public string? Issuer { get; set; }
}
