/*
 * Describes an OIDC ID token credential provider. The constructor sets Type to "oidc-id-token",
 * the base class discriminator for it, and annotations validate subject, issuer, audience,
 * algorithm and the optional refresh-token lifetime. It has the same literal/dynamic switches as
 * the JWT-SVID provider, but its subject follows the RegExpression.StringOrUri rule instead.
 */
using Syteto.Common.Validation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Strings.Tenant;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeOidcIdTokenDTO : CredentialProviderV2DTO
{
        /// <summary>
        /// Defaults to "literal", so an omitted value passes the two-value check; the same holds
        /// for AudienceType below.
        /// </summary>
        [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid subject type")]
        [SwaggerSchema("Subject type, Accepted values: 'literal', 'dynamic'")]
        public string SubjectType { get; set; } = "literal";
        [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid audience type")]
        [SwaggerSchema("Audience type, Accepted values: 'literal', 'dynamic'")]
        public string AudienceType { get; set; } = "literal";

        public CPTypeOidcIdTokenDTO()
        {
            Type = "oidc-id-token";
        }

        [Required]
        [SwaggerSchema("Subject of the OIDC ID Token")]
        [StringValidation(RegExpression.StringOrUri)]
        public string? Subject { get; set; }

        [Required]
        [SwaggerSchema("Issuer of the OIDC ID Token", Format = "https://tenant.id.identity.example")]
        public string? Issuer { get; set; }

        [Required(
                ErrorMessageResourceName = "Audience_RequiredErrorMessage",
                ErrorMessageResourceType = typeof(CredentialProviderValidation))]
        [SwaggerSchema("Audience for the OIDC ID Token", Format = "tenant.api.identity.example")]
        [DisplayName("Audience")]
        public string? Audience { get; set; }

        /// <summary>
        /// Exact match against two values: "RS256" passes, "rs256" fails.
        /// </summary>
        [Required]
        [AllowedValues(["RS256", "ES256"], ErrorMessage = "Invalid algorithm type")]
        [SwaggerSchema("Token signing algorithm. Accepted values: 'RS256', 'ES256'")]
        public string? AlgorithmType { get; set; }

        [SwaggerSchema("Custom Claims that are added to the OIDC ID Token")]
        public List<JWTClaimDTO>? CustomClaimNames { get; set; }

        /// <summary>
        /// Nullable and with no Range check, so null, zero and negative values all pass validation.
        /// </summary>
        [SwaggerSchema("Absolute Lifetime of the Refresh Token. Setting a value indicates Refresh Token Support will be enabled.")]
        [DisplayName("Absolute Token Lifetime")]
        public int? AbsoluteTokenLifetime { get; set; }
}
