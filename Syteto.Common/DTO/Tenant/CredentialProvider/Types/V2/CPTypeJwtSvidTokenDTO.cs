/*
 * Describes a JWT-SVID token credential provider. The constructor sets Type to "jwt-svid-token",
 * matching the base class discriminator, and annotations check each field during model validation.
 */
using Syteto.Common.Validation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Strings.Tenant;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeJwtSvidTokenDTO : CredentialProviderV2DTO
{
        /// <summary>
        /// Defaults to "literal", so an omitted field still passes the check; any value supplied
        /// must be exactly "literal" or "dynamic".
        /// </summary>
        [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid subject type")]
        [SwaggerSchema("Subject type, Accepted values: 'literal', 'dynamic'")]
        public string SubjectType { get; set; } = "literal";

        [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid audience type")]
        [SwaggerSchema("Audience type, Accepted values: 'literal', 'dynamic'")]
        public string AudienceType { get; set; } = "literal";

        public CPTypeJwtSvidTokenDTO()
        {
            Type = "jwt-svid-token";
        }

        /// <summary>
        /// Besides being required, the value must pass StringValidation with the
        /// RegExpression.SpiffeSubject rule.
        /// </summary>
        [Required]
        [SwaggerSchema("Subject of the OIDC ID Token")]
        [StringValidation(RegExpression.SpiffeSubject)]
        public string? Subject { get; set; }

        [Required]
        [SwaggerSchema("Issuer of the OIDC ID Token", Format = "https://tenant.id.identity.example")]
        public string? Issuer { get; set; }

        /// <summary>
        /// The message for a missing audience comes from the Audience_RequiredErrorMessage resource
        /// on CredentialProviderValidation, not from a literal.
        /// </summary>
        [Required(
                ErrorMessageResourceName = "Audience_RequiredErrorMessage",
                ErrorMessageResourceType = typeof(CredentialProviderValidation))]
        [SwaggerSchema("Audience for the OIDC ID Token", Format = "tenant.api.identity.example")]
        [DisplayName("Audience")]
        public string? Audience { get; set; }

        /// <summary>
        /// Two algorithms are accepted here, unlike the single RS256 that the signed-JWT provider
        /// allows.
        /// </summary>
        [Required]
        [AllowedValues(["RS256", "ES256"], ErrorMessage = "Invalid algorithm type")]
        [SwaggerSchema("Token signing algorithm. Accepted values: 'RS256', 'ES256'")]
        public string? AlgorithmType { get; set; }

        [SwaggerSchema("Custom Claims that are added to the OIDC ID Token")]
        public List<JWTClaimDTO>? CustomClaimNames { get; set; }
}
