/*
 * Sets Type to "azure-entra-federation" in the constructor. It adds five required strings for
 * requesting an access token: audience, subject, scope, Azure tenant and client ID. Each field
 * takes its required-field message from a key in the validation resource class.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeAzureEntraFederationV2DTO : CredentialProviderV2DTO
    {
        public CPTypeAzureEntraFederationV2DTO()
        {
            Type = "azure-entra-federation";
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default. The message comes
        /// from the static property named by ErrorMessageResourceName, and validation throws if
        /// that property is missing.
        /// </summary>
        [Required(ErrorMessageResourceName = "Audience_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Audience for the access token")]
        [DisplayName("Audience")]
        public string Audience { get; set; }

        [Required(ErrorMessageResourceName = "Token_Subject_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Subject for the access token")]
        [DisplayName("Subject")]
        public string Subject { get; set; }

        [Required(ErrorMessageResourceName = "Token_Scope_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Scope for the access token")]
        [DisplayName("Token Scope")]
        public string Scope { get; set; }

        [Required(ErrorMessageResourceName = "Azure_Tenant_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Azure tenant ID")]
        [DisplayName("Azure Tenant")]
        public string AzureTenant { get; set; }

        /// <summary>
        /// Same rule: a blank client ID fails with the Azure_ClientId message.
        /// </summary>
        [Required(ErrorMessageResourceName = "Azure_ClientId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Azure client ID")]
        [DisplayName("Azure Client ID")]
        public string ClientId { get; set; }
    }
}
