/*
 * CPTypeVaultClientTokenDTO requires both a JWT configuration and a Vault cluster configuration.
 * JWTConfigDTO describes the token's issuer, subject, lifetime and optional custom claims.
 * VaultClusterDTO describes where and how to authenticate against the cluster. The last two
 * classes map an authentication reply whose "auth" object holds "client_token" and
 * "lease_duration".
 */
using Syteto.Common.Validation;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types
{
    public class CPTypeVaultClientTokenDTO
    {
        [Required]
        public JWTConfigDTO JWTConfig { get; set; }
        [Required]
        public VaultClusterDTO VaultCluster { get; set; }    
    }

    public class JWTConfigDTO
    {
        [Required]
        public string Issuer { get; set; }
        [Required]
        [StringValidation(RegExpression.StringOrUri)]
        public string Subject { get; set; }
        /// <summary>
        /// Stays "literal" unless the caller sets another subject type.
        /// </summary>
        public string SubjectType { get; set; } = "literal";
        [Required]
        public int Lifetime { get; set; }
        public List<JWTClaimDTO> CustomClaimNames { get; set; }
    }

    public class JWTClaimDTO
    {
        /// <summary>
        /// The fixed camelCase names make the JSON keys "key", "value" and "valueType" regardless
        /// of the serializer's naming policy.
        /// </summary>
        [JsonPropertyName("key")]
        [StringValidation(RegExpression.CustomClaimKey)]
        public string Key { get; set; }
        [JsonPropertyName("value")]
        public string Value { get; set; }
        [JsonPropertyName("valueType")]
        public string ValueType { get; set; } = "literal";
    }

    public class VaultClusterDTO
    {
        [Required]
        [StringValidation(RegExpression.Host)]
        public string VaultHost { get; set; }

        public bool Tls { get; set; } = false;

        /// <summary>
        /// Inclusive bounds: 1 and 65535 pass, while 0 or 70000 fail validation.
        /// </summary>
        [Range(1, 65535)]
        [Required]
        public int Port { get; set; }

        [Required]
        public string AuthenticationPath { get; set; }

        public string Namespace { get; set; }
        public string Role { get; set; }

        public bool PrivateNetworkAccess { get; set; } = false;
        /// <summary>
        /// Defaults to an empty string rather than null when no forwarding settings are given.
        /// </summary>
        public string ForwardingConfig { get; set; } = "";
    }

    public class VaultAuthResponsetDTO
    {
        [JsonPropertyName("auth")]
        public VaultAuthResultDTO Auth { get; set; }
    }
    public class VaultAuthResultDTO
    {
        /// <summary>
        /// Snake_case names bind the reply's "client_token" and "lease_duration" fields to these
        /// properties.
        /// </summary>
        [JsonPropertyName("client_token")]
        public string ClientToken { get; set; }
        [JsonPropertyName("lease_duration")]
        public int LeaseDuration { get; set; }
    }
}
