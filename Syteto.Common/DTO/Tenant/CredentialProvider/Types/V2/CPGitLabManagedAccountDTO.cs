/*
 * Sets Type to "gitlab-managed-account" in the constructor. Callers supply comma-separated group
 * and project lists, an access level, a token lifetime and a space-separated scope. The read-only
 * fields describe the service account and the state of its personal access token. Validate first
 * passes through every result from the base class, then checks the optional Username.
 * GitLabEntities rides along in memory only.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{ 
    public partial class CPGitLabManagedAccountDTO : CredentialProviderV2DTO
    {
        /// <summary>
        /// JsonIgnore and SwaggerIgnore keep the list out of serialized JSON and the API schema.
        /// Starting as an empty list lets code add entries without a null check.
        /// </summary>
        [JsonIgnore]
        [SwaggerIgnore]
        public List<GitLabEntityDTO> GitLabEntities { get; set; } = new List<GitLabEntityDTO>();

        public CPGitLabManagedAccountDTO()
        {
            Type = "gitlab-managed-account";
        }

        [SwaggerSchema("Comma separated list of GitLab Group Identifiers or Paths")]
        public string GroupIds { get; set; }

        [SwaggerSchema("Comma separated list of GitLab Project Identifiers or Paths")]
        public string ProjectIds { get; set; }

        [SwaggerSchema("Access level code to use while assigning Managed Service Account to a group or a project")]
        [Required(ErrorMessage = "Access Level is a required field")]
        public int AccessLevel { get; set; }

        [SwaggerSchema("Lifetime (in seconds) of a Personal Access Token of the Managed Service Account")]
        [Required(ErrorMessage = "Lifetime in Seconds is a required field")]
        public int LifetimeInSeconds { get; set; }

        [SwaggerSchema("A space separated list of scopes to be specified when requesting a Personal Access Token of a Managed Service Account")]
        [Required(ErrorMessage = "Scope is a required field")]
        public string Scope { get; set; }

        [SwaggerSchema("GitLab user ID of the Managed Service Account.", ReadOnly=true)]
        public int UserId { get; set; }

        [Display(Name = "Service Account Username")]
        [SwaggerSchema("GitLab username of the Managed Service Account.", ReadOnly=true)]
        public string Username { get; set; }

        public Guid TokenSensitiveDataId { get; set; }

        public string TokenId { get; set; }

        [SwaggerSchema("Expiration timestamp of the Personal Access Token of the Managed Service Account.", ReadOnly=true)]
        public DateTime? TokenExpiration { get; set; }

        [SwaggerSchema("Timestamp of the latest operation performed with the Personal Access Token of the Managed Service Account.", ReadOnly=true)]
        public DateTime? LastOperationTimestamp { get; set; }

        [SwaggerSchema("Status of the Personal Access Token of the Managed Service Account.", ReadOnly=true)]
        public string Status { get; set; }

        [SwaggerSchema("Contains an error message related to the last unsuccessful operation using the Personal Access Token of the Managed Service Account.", ReadOnly=true)]
        public string ErrorMessage { get; set; }

        [SwaggerSchema("ID of the Credential Provider Integration with which this Managed GitLab Account Credential Provider is associated")]
        public Guid CredentialProviderIntegrationExternalId { get; set; }

        /// <summary>
        /// Allows letters, digits, '.', '_' and '-', but not as the first character. For example,
        /// "dev.bot" matches while "_bot" and "bot!" fail. Each match is limited to a 100 ms
        /// timeout.
        /// </summary>
        [GeneratedRegex("^(?![_.-])[a-zA-Z0-9._-]*$", RegexOptions.None, 100)]
        private static partial Regex UsernameValidationRegex();

        /// <summary>
        /// Base results come first, so callers see the inherited errors before the username ones.
        /// The two username checks are independent: "_" is both too short and starts with an
        /// underscore, so it yields two results.
        /// </summary>
        public override IEnumerable<ValidationResult> Validate(
            ValidationContext validationContext)
        {
            foreach (var baseValidationResult in base.Validate(validationContext))
            {
                yield return baseValidationResult;
            }

            // Username is optional: null or empty skips both checks entirely.
            if (!string.IsNullOrEmpty(Username))
            {
                // Bounds are inclusive: "ab" (2 chars) passes, "a" fails, and so does a
                // 256-character name.
                if (Username.Length < 2 || Username.Length > 255)
                {
                    yield return new ValidationResult("When specified, Service Account Username must be between 2 and 255 characters long", new[] { nameof(Username) });
                }
                if (!UsernameValidationRegex().IsMatch(Username))
                {
                    yield return new ValidationResult("Service Account Username may contain letters, digits, _, -, and . and must start with an alhpanumeric character", new[] { nameof(Username) });
                }
            }
        }
    }
}
