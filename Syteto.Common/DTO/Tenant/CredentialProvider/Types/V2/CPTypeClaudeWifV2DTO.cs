/*
 * Sets Type to "claude-wif" in the constructor. It repeats the field rules of CPTypeClaudeWifDTO
 * on top of CredentialProviderV2DTO and adds a range check on Lifetime.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Common.DTO.Tenant;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    /// <summary>
    /// Claude Workload Identity Federation provider with all metadata fields for UI and list responses
    /// </summary>
    public class CPTypeClaudeWifV2DTO : CredentialProviderV2DTO
    {
        public CPTypeClaudeWifV2DTO()
        {
            Type = "claude-wif";
        }

        /// <summary>
        /// Required rejects blanks; the pattern then needs "fdrl_" plus at least one character, as
        /// "fdrl_x" does.
        /// </summary>
        [Required(ErrorMessageResourceName = "FederationRuleId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^fdrl_.+$", ErrorMessage = "Federation Rule ID must start with fdrl_")]
        [SwaggerSchema("Federation Rule ID")]
        [DisplayName("Federation Rule ID")]
        public string FederationRuleId { get; set; }

        /// <summary>
        /// Lowercase hex in the 8-4-4-4-12 layout only; uppercase letters or braces fail.
        /// </summary>
        [Required(ErrorMessageResourceName = "OrganizationId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^[0-9a-f]{8}-([0-9a-f]{4}-){3}[0-9a-f]{12}$", ErrorMessage = "Organization ID must be a valid UUID")]
        [SwaggerSchema("Organization ID")]
        [DisplayName("Organization ID")]
        public string OrganizationId { get; set; }

        /// <summary>
        /// "svac_" followed by at least one character is required.
        /// </summary>
        [Required(ErrorMessageResourceName = "ServiceAccountId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^svac_.+$", ErrorMessage = "Service Account ID must start with svac_")]
        [SwaggerSchema("Service Account ID")]
        [DisplayName("Service Account ID")]
        public string ServiceAccountId { get; set; }

        /// <summary>
        /// Optional; RegularExpression lets null or empty through, otherwise the value must start
        /// with "wrkspc_" and continue past it.
        /// </summary>
        [RegularExpression(@"^wrkspc_.+$", ErrorMessage = "Workspace ID must start with wrkspc_")]
        [SwaggerSchema("Workspace ID")]
        [DisplayName("Workspace ID")]
        public string WorkspaceId { get; set; }

        /// <summary>
        /// Audience carries no validation attributes.
        /// </summary>
        [SwaggerSchema("Audience")]
        [DisplayName("Audience")]
        public string Audience { get; set; }

        [Required(ErrorMessageResourceName = "Scope_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Scope")]
        [DisplayName("Scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Range lets null through, so omitting Lifetime is allowed. Bounds are inclusive: 299
        /// fails, while 300 and 43200 pass.
        /// </summary>
        [SwaggerSchema("Access token lifetime (in seconds)")]
        [DisplayName("Access Token Lifetime")]
        [Range(300, 43200, ErrorMessage = "Lifetime must be between 300 seconds (5 minutes) and 43200 seconds (12 hours)")]
        public int? Lifetime { get; set; }
    }
}
