/*
 * Sets Type to "gcp-identity-federation" in the constructor. It requires an audience and a service
 * account email, while the token lifetime is optional.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeGoogleWorkflowIDFederationV2DTO : CredentialProviderV2DTO
    {
        public CPTypeGoogleWorkflowIDFederationV2DTO()
        {
            Type = "gcp-identity-federation";
        }

        /// <summary>
        /// The nullable annotation does not relax validation: Required still rejects null or blank.
        /// </summary>
        [Required(ErrorMessageResourceName = "Audience_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Audience for the access token")]
        [DisplayName("Audience")]
        public string? Audience { get; set; }

        [Required(ErrorMessageResourceName = "ServiceAccountEmail_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [EmailAddress(ErrorMessageResourceName = "ServiceAccountEmail_InvalidErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Service account email")]
        [DisplayName("Service Account Email")]
        public string ServiceAccountEmail { get; set; }

        /// <summary>
        /// Nullable with no range, so an omitted lifetime stays null.
        /// </summary>
        [SwaggerSchema("Access token lifetime (in seconds)")]
        [DisplayName("Access Token Lifetime")]
        public int? Lifetime { get; set; }
    }
}
