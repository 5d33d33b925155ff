/*
 * Sets Type to "apikey" in the constructor and holds a single API key.
 */
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Http = Syteto.Common.DTO.Constants;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeApiKeyUIV2DTO : CredentialProviderV2DTO
    {
        public CPTypeApiKeyUIV2DTO()
        {
            Type = "apikey";
        }

        /// <summary>
        /// Whether the key is required follows the RequiredIfNew rule, with a localized message.
        /// PasswordPropertyText marks it as a password for UI tooling.
        /// </summary>
        [RequiredIfNew(ErrorMessageResourceName = "ApiKey_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("API Key")]
        [DisplayName("API Key")]
        [PasswordPropertyText(true)]
        public string ApiKey { get; set; }
    }
}
