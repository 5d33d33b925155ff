/*
 * Holds the federation rule, organization, service account, workspace, audience, scope and
 * lifetime fields, each checked by data annotations. The class has no base type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    /// <summary>
    /// Core fields for Claude Workload Identity Federation provider (without metadata)
    /// This is used for credential retrieval where metadata is not needed
    /// </summary>
    public class CPTypeClaudeWifDTO
    {
        /// <summary>
        /// RegularExpression treats null or empty as valid, so Required handles absence. The
        /// pattern needs "fdrl_" plus at least one character, so "fdrl_" alone fails.
        /// </summary>
        [Required(ErrorMessageResourceName = "FederationRuleId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^fdrl_.+$", ErrorMessage = "Federation Rule ID must start with fdrl_")]
        [SwaggerSchema("Federation Rule ID")]
        [DisplayName("Federation Rule ID")]
        public string FederationRuleId { get; set; }

        /// <summary>
        /// Accepts only lowercase hex in the 8-4-4-4-12 layout. For example,
        /// "123e4567-e89b-12d3-a456-426614174000" passes, but the same value in uppercase or with
        /// braces fails.
        /// </summary>
        [Required(ErrorMessageResourceName = "OrganizationId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^[0-9a-f]{8}-([0-9a-f]{4}-){3}[0-9a-f]{12}$", ErrorMessage = "Organization ID must be a valid UUID")]
        [SwaggerSchema("Organization ID")]
        [DisplayName("Organization ID")]
        public string OrganizationId { get; set; }

        /// <summary>
        /// Needs "svac_" followed by at least one character.
        /// </summary>
        [Required(ErrorMessageResourceName = "ServiceAccountId_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [RegularExpression(@"^svac_.+$", ErrorMessage = "Service Account ID must start with svac_")]
        [SwaggerSchema("Service Account ID")]
        [DisplayName("Service Account ID")]
        public string ServiceAccountId { get; set; }

        /// <summary>
        /// Optional: null or empty passes, but any other value must start with "wrkspc_" and have
        /// more text after it.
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
        /// No range is declared here, so any int or null passes.
        /// </summary>
        [SwaggerSchema("Access token lifetime (in seconds)")]
        [DisplayName("Access Token Lifetime")]
        public int? Lifetime { get; set; }
    }
}
