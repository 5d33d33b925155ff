/*
 * Sets Type to "aws-sts-oidc" in the constructor and adds a required IAM role ARN plus an optional
 * token lifetime.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPAwsStsV2DTO : CredentialProviderV2DTO
    {
        public CPAwsStsV2DTO()
        {
            Type = "aws-sts-oidc";
        }

        /// <summary>
        /// The required-field message is read from the named key of the validation resource class.
        /// </summary>
        [Required(ErrorMessageResourceName = "AwsIAMRoleArn_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Amazon Resource Name(ARN) for AWS IAM Role")]
        [DisplayName("AWS IAM Role Arn")]
        public string AwsIAMRoleArn { get; set; }

        /// <summary>
        /// Nullable, so an omitted lifetime stays null; no range check is declared on it here.
        /// </summary>
        [SwaggerSchema("Access token lifetime (in seconds)")]
        [DisplayName("Access Token Lifetime")]
        public int? Lifetime { get; set; }
    }
}
