/*
 * Describes an OpenID Connect identity provider, adding the base URL, client credentials, scopes,
 * PKCE flag and issuer to the shared SSO settings. Type defaults to OIDCv1, the discriminator
 * value the base class maps to this subtype. Validate returns no errors, so only the data
 * annotations constrain input.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.IdentityProvider
{
    public class OidcIdentityProviderDTO : SSOIdentityProviderDTO
    {
        public override string Type { get; set; } = "OIDCv1";

        [Required]
        [JsonPropertyName("oidcBaseURL")]
        public string OidcBaseUrl { get; set; }

        [Required]
        [JsonPropertyName("clientId")]
        public string ClientId { get; set; }

        [Required]
        public string Scopes { get; set; }

        /// <summary>
        /// PKCE stays on unless the payload sets it to false.
        /// </summary>
        [JsonPropertyName("pkceRequired")]
        public bool PkceRequired { get; set; } = true;

        [Required]
        [JsonPropertyName("authType")]
        public OidcClientAuthType AuthType { get; set; }

        [JsonPropertyName("clientSecret")]
        public string ClientSecret { get; set; }

        /// <summary>
        /// Excluded from JSON, so the value is only set and read in code.
        /// </summary>
        [JsonIgnore]
        public Guid ClientSecretSensitiveDataId { get; set; }

        public string SytetoRedirectUrl { get; set; }
        public string SytetoJwksUrl { get; set; }

        [JsonPropertyName("issuer")]
        public string Issuer { get; set; }

        public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            return Array.Empty<ValidationResult>();
        }
    }
}
