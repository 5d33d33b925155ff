/*
 * Sets Type to "aws-secret-manager-value" in the constructor and points at one AWS Secrets Manager
 * secret through its ARN. Up to two keys can be read from the secret, linked to an integration by
 * external ID. Validate yields every base result, then enforces that the keys are filled in order.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeAwsSecretManagerValueDTO : CredentialProviderV2DTO
    {
        public CPTypeAwsSecretManagerValueDTO()
        {
            Type = "aws-secret-manager-value";
        }

        /// <summary>
        /// Expects the aws partition, a lowercase region, a 12-digit account and a secret name
        /// ending in '-' plus six alphanumerics. For example,
        /// "arn:aws:secretsmanager:us-east-1:123456789012:secret:db/creds-AbC123" matches.
        /// </summary>
        [Required]
        [RegularExpression(@"^arn:aws:secretsmanager:[a-z0-9-]+:\d{12}:secret:[A-Za-z0-9/_+=.@-]+-[A-Za-z0-9]{6}$", ErrorMessage = "Invalid AWS Secret Manager ARN format.")]
        [SwaggerSchema("ARN of the AWS Secret Manager secret")]
        public string SecretArn { get; set; }

        [SwaggerSchema("The first key of a secret. Used when specifying a single key or a key representing a username when working with a username/password pair.")]
        public string SecretKey1 { get; set; }

        [SwaggerSchema("The second key of a secret. Used when specifying a password when working with a username/password pair.")]
        public string SecretKey2 { get; set; }

        [Required]
        [SwaggerSchema("ID of the AWS IAM Role Credential Provider Integration with which this AWS Secret Manager Value Credential is associated")]
        public Guid CredentialProviderIntegrationExternalId { get; set; }

        /// <summary>
        /// Defaults to false when the request omits it.
        /// </summary>
        [SwaggerSchema("Indicates if the AWS Secret Manager Value Credential should be accessed over a private network")]
        public bool PrivateNetworkAccess { get; set; } = false;

        public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            foreach (ValidationResult baseValidationResult in base.Validate(validationContext))
            {
                yield return baseValidationResult;
            }

            // Only SecretKey2 without SecretKey1 is rejected; whitespace counts as empty. So Key1
            // " " with Key2 "pw" fails, while Key1 alone or both keys pass.
            if (string.IsNullOrWhiteSpace(SecretKey1) && !string.IsNullOrWhiteSpace(SecretKey2))
            {
                yield return new ValidationResult("SecretKey1 value is required when SecretKey2 value is provided.", new[] { nameof(SecretKey1) });
            }
        }
    }
}
