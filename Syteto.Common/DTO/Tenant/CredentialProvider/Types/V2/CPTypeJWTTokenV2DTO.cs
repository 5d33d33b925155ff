/*
 * Describes a signed-JWT credential provider for the API. The constructor sets Type to
 * "signed-jwt", the value the base class maps to this subtype. Data annotations allow a single
 * literal each for TokenConfiguration and AlgorithmType, and they require Lifetime, Issuer and
 * Subject.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeJWTTokenV2DTO : CredentialProviderV2DTO
{
        public string KeyContent { get; set; } = "";

        /// <summary>
        /// The initializer is an empty string, so the key is left out of JSON output only after
        /// something sets it to null; an empty value is still written.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string PrivateKey { get; set; } = "";
        public CPTypeJWTTokenV2DTO()
        {
            Type = "signed-jwt";
        }

        [Required]
        [AllowedValues(["snowflake"], ErrorMessage = "Invalid token configuration type")]
        [SwaggerSchema("Token configuration type. Accepted value: 'snowflake'")]
        public string? TokenConfiguration { get; set; }

        /// <summary>
        /// [Required] on a non-nullable int never fails, because an omitted value arrives as 0 and
        /// passes.
        /// </summary>
        [Required]
        [SwaggerSchema("Access token lifetime (in seconds)")]
        public int Lifetime { get; set; }

        [Required]
        [AllowedValues(["RS256"], ErrorMessage = "Invalid algorithm type")]
        [SwaggerSchema("Token signing algorithm. Accepted value: 'RS256'")]
        public string? AlgorithmType { get; set; }
        
        [Required]
        [SwaggerSchema("Issuer of the access token", Format = "Snowflake_Account_Name.Snowflake_Username.SHA256:{sha256(publicKey)}")]
        public string? Issuer { get; set; }
        
        [Required]
        [SwaggerSchema("Subject of the access token", Format = "Snowflake_Account_Name.Snowflake_Username")]
        public string? Subject { get; set; }
}
