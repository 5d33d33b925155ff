/*
 * Holds the settings of the "openai-wif" credential provider type, which the constructor sets as
 * Type to match the base discriminator. Two identifiers are required and checked by prefix, and
 * Audience is optional.
 */
using Syteto.Strings.Tenant;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeOpenAiWifV2DTO : CredentialProviderV2DTO
{

    public CPTypeOpenAiWifV2DTO() 
    { 
        Type = "openai-wif";
    }
    
    /// <summary>
    /// Both checks apply: [Required] rejects null or blank, then the pattern needs "idp_" followed
    /// by at least one character, so "idp_1" passes and "idp_" alone fails.
    /// </summary>
    [Required(
        ErrorMessageResourceName = "IdentityProviderId_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [RegularExpression(@"^idp_.+$", ErrorMessage = "Identity Provider ID must start with idp_")]
    [SwaggerSchema("Identity Provider ID")]
    [DisplayName("Identity Provider ID")]
    public string? IdentityProviderId { get; set; }

    /// <summary>
    /// Same rule with the prefix "user-": "user-x" passes, while "user-" and "svc-x" fail.
    /// </summary>
    [Required(
        ErrorMessageResourceName = "ServiceAccountId_RequiredErrorMessage",
        ErrorMessageResourceType = typeof(CredentialProviderValidation))]
    [RegularExpression(@"^user-.+$", ErrorMessage = "Service Account ID must start with user-")]
    [SwaggerSchema("Service Account ID")]
    [DisplayName("Service Account ID")]
    public string? ServiceAccountId { get; set; }

    [SwaggerSchema("Audience")]
    [DisplayName("Audience")]
    public string? Audience { get; set; }

}
