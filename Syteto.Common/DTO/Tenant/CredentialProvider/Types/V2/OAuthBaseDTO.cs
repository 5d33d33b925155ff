/*
 * Groups the OAuth client fields (client ID, secret, scopes, custom parameters) on a
 * CredentialProviderV2DTO, with the client ID required through a CredentialProviderValidation
 * resource message. It sets no Type and has no Swagger schema text. The two OAuth provider DTOs
 * shown declare these fields themselves instead of deriving from it.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Syteto.Strings.Tenant;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class OAuthBaseDTO : CredentialProviderV2DTO
{
    [Required(ErrorMessageResourceName = "OAuth2_ClientID_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [DisplayName("Client ID")]
    public string? ClientID { get; set; }

    [DisplayName("Client Secret")]
    [PasswordPropertyText(true)]
    public string? ClientSecret { get; set; }

    [DisplayName("Scopes")]
    public string? Scope { get; set; }

    [DisplayName("Custom Parameters")]
    public List<CPTypeOAuth2CustomParameters>? CustomParameters { get; set; }
}
