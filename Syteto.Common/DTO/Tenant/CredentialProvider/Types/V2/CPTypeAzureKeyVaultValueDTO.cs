/*
 * Sets Type to "azure-key-vault-value" in the constructor. It names up to two Key Vault secrets
 * and ties them to an integration by external ID. Validate yields every base result first, then
 * requires the secrets to be filled in order.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeAzureKeyVaultValueDTO : CredentialProviderV2DTO
    {
        public CPTypeAzureKeyVaultValueDTO()
        {
            Type = "azure-key-vault-value";
        }

        /// <summary>
        /// Both secret names are optional on their own; the only cross-field rule is in Validate.
        /// </summary>
        [SwaggerSchema("The first secret. Used when specifying a single key or a key representing a username when working with a username/password pair.")]
        public string SecretName1 { get; set; }

        [SwaggerSchema("The second secret. Used when specifying a password when working with a username/password pair.")]
        public string SecretName2 { get; set; }

        [Required]
        [SwaggerSchema("ID of the Azure Entra Federation Credential Provider Integration with which this Azure Key Vault Value Credential is associated")]
        public Guid CredentialProviderIntegrationExternalId { get; set; }

        /// <summary>
        /// Defaults to false when the request omits it.
        /// </summary>
        [SwaggerSchema("Indicates if the Azure Key Vault Value Credential should be accessed over a private network")]
        public bool PrivateNetworkAccess { get; set; } = false;

        public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            foreach (ValidationResult baseValidationResult in base.Validate(validationContext))
            {
                yield return baseValidationResult;
            }

            // SecretName2 alone fails, with the error attached to SecretName1. Whitespace-only
            // values count as missing, so Name1 " " with Name2 "pw" fails.
            if (string.IsNullOrWhiteSpace(SecretName1) && !string.IsNullOrWhiteSpace(SecretName2))
            {
                yield return new ValidationResult("SecretName1 value is required when SecretName2 value is provided.", new[] { nameof(SecretName1) });
            }
        }
    }
}
