/*
 * Validates a credential provider's JSON against the shape expected for its Type. IsValid reads
 * the owning CredentialProviderDTO from the validation context and treats it as new when its
 * ExternalId is Guid.Empty. It then passes the JSON to one per-type helper. Each helper either
 * returns a parse-failure result, or parses the JSON into one or two DTO shapes and appends their
 * field errors to a shared list. IsValid reports the helper's result first, then the first
 * collected error, then the template parameter check, and turns any thrown exception into a logged
 * warning and a parse error.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation.Helper;
using Microsoft.Extensions.Logging;
using Syteto.Common.DTO.Tenant.CredentialProvider.Types;
using Syteto.Common.Utils;


namespace Syteto.Common.Validation
{
    /// <summary>
    /// Only works on a member of a CredentialProviderDTO, because IsValid casts the context's
    /// ObjectInstance to that type. On any other object the cast throws, and the catch reports it
    /// as a parse error.
    /// </summary>
    public class CredentialProviderJSONValidation : ValidationAttribute
    {
        /// <summary>
        /// One console logger factory and logger shared by every use of the attribute, created once
        /// when the type is first used.
        /// </summary>
        private static readonly ILoggerFactory _loggerFactory = LoggerFactory.Create(builder => builder.AddConsole());
        private static readonly ILogger _logger = _loggerFactory.CreateLogger<CredentialProviderJSONValidation>();

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            try
            {
                // Null and empty strings fail here, but a whitespace-only string passes this check
                // and goes on to parsing.
                if (value == null || (value is string str && string.IsNullOrEmpty(str)))
                {
                    // Returned before the ObjectInstance cast, so an empty value never reaches the
                    // type dispatch.
                    return new ValidationResult("Cannot validate empty input");
                }

                // Need to pass ObjectInstance & MemberName
                // https://stackoverflow.com/questions/8805892/access-other-properties-value-in-class-attribute-from-a-validationattribute
                var cp = (Common.DTO.Tenant.CredentialProvider.CredentialProviderDTO)validationContext.ObjectInstance;
                // Shared list that the helpers append field-level errors to; only its first entry
                // is ever reported.
                List<ValidationResult> results = new List<ValidationResult>();
                // A provider with no ExternalId yet counts as new. isNew is passed into every DTO
                // validation, and the OAuth UI helpers use it to require a ClientSecret only on
                // creation.
                bool isNew = cp.ExternalId.Equals(Guid.Empty);
                // Any non-null value is validated through its string form.
                string json = value.ToString();

                // Helpers return a non-null result only when the JSON can't be parsed into their
                // expected DTO. An unknown or null Type falls to the discard arm and fails.
                var validationResult = cp.Type switch
                {
                    "username-password" => ValidateUsernamePassword(json, isNew, results),
                    "gcp-identity-federation" => ValidateGWIF(json, isNew, results),
                    "azure-entra-federation" => ValidateAEF(json, isNew, results),
                    "apikey" => ValidateApiKey(json, isNew, results),
                    "oauth-client-credential" => ValidateOAuth2ClientCredentials(json, isNew, results),
                    "oauth-authorization-code" => ValidateOAuth2AuthorizationCode(json, isNew, results),
                    "signed-jwt" => ValidateSignedJWT(json, isNew, results),
                    "vaultClientToken" => ValidateVaultClientToken(json, isNew, results),
                    "aws-sts-oidc" => ValidateAwsSts(json, isNew, results),
                    "syteto-access-token" => ValidateSytetoAccessToken(json, isNew, results),
                    "openai-wif" => ValidateOpenAiWif(json, isNew, results),
                    _ => new ValidationResult("Credential Type is missing for validation")
                };

                // A parse failure takes precedence over any field errors already collected.
                if (validationResult != null)
                {
                    return validationResult;
                }

                // When several fields are wrong, only the error the helpers added first is
                // returned, so the others surface one at a time.
                if (results.Count > 0)
                {
                    return results[0];
                }

                // Template parameters are checked only once the JSON itself is valid; a null from
                // that check means success.
                return TemplateParameterValidator.Validate(cp) ?? ValidationResult.Success;
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast of ObjectInstance, is logged as a warning
                // and reported with the same message as unparseable JSON.
                LOGValidationException(_logger, e);
                return new ValidationResult("JSON could not be parsed to the object");
            }
        }

        /// <summary>
        /// Tries the UI shape and the stored shape independently rather than as a fallback, so JSON
        /// that fits both gets errors from both. It fails only when neither shape parses.
        /// </summary>
        private static ValidationResult? ValidateUsernamePassword(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            var isUI = StringExtensions.TryParseJson(json, out CPTypeUsernamePasswordUIDTO? cpuud) && cpuud != null;
            if (isUI)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpuud, isNew));
            }

            var isPath = StringExtensions.TryParseJson(json, out CPTypeUsernamePasswordDTO? cpupd) && cpupd != null;
            if (isPath)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpupd, isNew));
            }

            return isUI || isPath ? null : new ValidationResult("Could not parse username and password credential details");
        }

        /// <summary>
        /// Single-shape pattern also followed by the Azure, JWT, Vault, AWS STS, Syteto token and
        /// OpenAI helpers. A successful parse adds the DTO's errors and returns null; a failed
        /// parse returns a type-specific message.
        /// </summary>
        private static ValidationResult? ValidateGWIF(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeGoogleWorkflowIDFederationDTO? cpgwid) && cpgwid != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpgwid, isNew));
                return null;
            }

            return new ValidationResult("Could not parse Google Workload Identity Federation details");
        }

        private static ValidationResult? ValidateAEF(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeAzureEntraFederationDTO? cpaefd) && cpaefd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpaefd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse Azure Entra Federation details");
        }

        /// <summary>
        /// The UI shape is tried first and wins if it parses. The stored shape is tried only as a
        /// fallback, so at most one DTO's errors are added.
        /// </summary>
        private static ValidationResult? ValidateApiKey(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeApiKeyUIDTO? cpakuid) && cpakuid != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpakuid, isNew));
                return null;
            }

            if (StringExtensions.TryParseJson(json, out CPTypeApiKeyDTO? cpakd) && cpakd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpakd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse API Key details");
        }

        private static ValidationResult? ValidateOAuth2ClientCredentials(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeOAuth2ClientCredentialsUIDTO? cpccuid) && cpccuid != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpccuid, isNew));
                // On creation the UI payload must include a client secret; on update an empty
                // secret passes this check.
                if (isNew && string.IsNullOrEmpty(cpccuid.ClientSecret))
                {
                    results.Add(new ValidationResult("Client Secret is a required field"));
                }
                return null;
            }

            // The stored client credentials shape is checked only when the UI shape doesn't parse,
            // and it has no secret-on-create rule.
            if (StringExtensions.TryParseJson(json, out CPTypeOAuth2ClientCredentialsDTO? cpccd) && cpccd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpccd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse OAuth2 details");
        }

        private static ValidationResult? ValidateOAuth2AuthorizationCode(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            // Same UI-first order and secret-on-create rule as the client credentials helper.
            if (StringExtensions.TryParseJson(json, out CPTypeOAuth2AuthorizationCodeUIDTO? cpacucid) && cpacucid != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpacucid, isNew));
                if (isNew && string.IsNullOrEmpty(cpacucid.ClientSecret))
                {
                    results.Add(new ValidationResult("Client Secret is a required field"));
                }
                return null;
            }

            if (StringExtensions.TryParseJson(json, out CPTypeOAuth2AuthorizationCodeDTO? cpacud) && cpacud != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpacud, isNew));
                return null;
            }

            return new ValidationResult("Could not parse OAuth2 details");
        }

        private static ValidationResult? ValidateSignedJWT(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeJWTTokenDTO? cpjtd) && cpjtd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpjtd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse JWT Token details");
        }


        private static ValidationResult? ValidateVaultClientToken(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeVaultClientTokenDTO? cpvctd) && cpvctd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpvctd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse VaultClient Token details");
        }

        private static ValidationResult? ValidateAwsSts(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPAwsStsDTO? cpast) && cpast != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpast, isNew));
                return null;
            }

            return new ValidationResult("Could not parse AWS STS details");
        }

        private static ValidationResult? ValidateSytetoAccessToken(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeSytetoAccessTokenDTO? cpaatd) && cpaatd != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpaatd, isNew));
                return null;
            }

            return new ValidationResult("Could not parse Syteto Access Token details");
        }

        private static ValidationResult? ValidateOpenAiWif(
            string json,
            bool isNew,
            List<ValidationResult> results)
        {
            if (StringExtensions.TryParseJson(json, out CPTypeOpenAiWifDTO? cpopenaiwif) && cpopenaiwif != null)
            {
                results.AddRange(ValidationHelper.ValidateDTO(cpopenaiwif, isNew));
                return null;
            }

            return new ValidationResult("Could not parse OpenAI WIF details");
        }

        /// <summary>
        /// Precompiled log delegate at Warning level with event id 1; the exception passed in is
        /// attached to the log entry.
        /// </summary>
        private static readonly Action<ILogger, Exception> LOGValidationException = LoggerMessage.Define(
            LogLevel.Warning,
            new EventId(1),
            "Unable to validate CredentialProviderJSON");
    }
}
