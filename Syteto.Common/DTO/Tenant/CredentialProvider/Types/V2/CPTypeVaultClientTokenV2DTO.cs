/*
 * Describes a "vaultClientToken" credential provider. It configures an access token (issuer,
 * subject, lifetime, custom claims) and the connection to a vault instance (host, port, TLS,
 * authentication path, namespace, role, forwarding, private network access). The constructor sets
 * Type to match the base discriminator, and annotations check each field during model validation.
 */
using Syteto.Common.Validation;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeVaultClientTokenV2DTO : CredentialProviderV2DTO
{

        [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid subject type")]
        [SwaggerSchema("Subject type, Accepted values: 'literal', 'dynamic'")]
        public string SubjectType { get; set; } = "literal";

        public CPTypeVaultClientTokenV2DTO()
        {
            Type = "vaultClientToken";
        }

        [Required]
        [SwaggerSchema("Issuer of the Access Token", Format = "https://your_tenant_id.id.identity.example")]
        public string? Issuer { get; set; }

        /// <summary>
        /// Required, and it must also pass StringValidation with RegExpression.StringOrUri.
        /// </summary>
        [Required]
        [SwaggerSchema("Subject of the Access Token")]
        [StringValidation(RegExpression.StringOrUri)]
        public string? Subject { get; set; }

        /// <summary>
        /// A non-nullable int, so an omitted lifetime arrives as 0 and [Required] still passes.
        /// </summary>
        [Required]
        [SwaggerSchema("Access Token(used for authentication against vault OIDC provider) Lifetime in seconds")]
        public int Lifetime { get; set; }

        [SwaggerSchema("Custom Claims that are added to the Access Token")]
        public List<JWTClaimDTO>? CustomClaimNames { get; set; }

        [Required]
        [StringValidation(RegExpression.Host)]
        [SwaggerSchema("Vault host")]
        public string? VaultHost { get; set; }

        /// <summary>
        /// Defaults to false, so TLS is off unless the client sends true.
        /// </summary>
        [SwaggerSchema("Tls enabled/disabled when connecting to the vault instance")]
        public bool Tls { get; set; }

        /// <summary>
        /// Here Range does the real check: an omitted port arrives as 0 and fails, and so does
        /// 65536, while 1 and 65535 pass.
        /// </summary>
        [Required]
        [Range(1, 65535)]
        [SwaggerSchema("Port number for connecting to the vault instance")]
        public int Port { get; set; }

        [Required]
        [SwaggerSchema("Vault authentication path")]
        public string? AuthenticationPath { get; set; }

        [SwaggerSchema("Namespace to be used when connecting to the vault instance")]
        public string? Namespace { get; set; }

        [SwaggerSchema("User role to be used when connecting to the vault instance")]
        public string? Role { get; set; }

        /// <summary>
        /// The empty string is an accepted value next to "conditional" and "unconditional";
        /// matching is exact, so "Conditional" fails.
        /// </summary>
        [AllowedValues(["", "conditional", "unconditional"], ErrorMessage = "Invalid forwarding configuration value")]
        [SwaggerSchema("Forwarding configuration for the vault request. Accepted values: '', 'conditional', 'unconditional'")]
        public string? ForwardingConfig { get; set; }

        [SwaggerSchema("Specifies whether the Vault instance is accessible over a private network")]
        public bool PrivateNetworkAccess { get; set; }
}
