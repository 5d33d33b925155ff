/*
 * Holds three string settings for a credential provider type and uses data annotations to declare
 * its validation rules and Swagger schema text. The two IDs are required and prefix-checked, while
 * Audience is free-form.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Syteto.Strings.Tenant;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types;

public class CPTypeOpenAiWifDTO
{
    /// <summary>
    /// Required is what rejects null or empty, since the pattern check lets those through. The
    /// pattern needs at least one character after idp_, so idp_ alone fails.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(CredentialProviderValidation.IdentityProviderId_RequiredErrorMessage),
        ErrorMessageResourceType =
            typeof(CredentialProviderValidation))]
    [DisplayName("Identity Provider ID")]
    [RegularExpression("^idp_.+$", ErrorMessage = "Identity Provider ID must start with idp_")]
    [SwaggerSchema("Identity Provider ID")]
    public string IdentityProviderId { get; set; }

    [Required(ErrorMessageResourceName = nameof(CredentialProviderValidation.ServiceAccountId_RequiredErrorMessage),
        ErrorMessageResourceType =
            typeof(CredentialProviderValidation))]
    [DisplayName("Service Account ID")]
    [RegularExpression("^user-.+$", ErrorMessage = "Service Account ID must start with user-")]
    [SwaggerSchema("Service Account ID")]
    public string ServiceAccountId { get; set; }

    /// <summary>
    /// Has no validation attributes, so null or any text is accepted.
    /// </summary>
    [DisplayName("Audience")]
    [SwaggerSchema("Audience")]
    public string Audience { get; set; }
}
