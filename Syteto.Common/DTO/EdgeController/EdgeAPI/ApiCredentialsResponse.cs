/*
 * Shapes the credentials returned to a client workload: the credential type, an optional expiry
 * time and the credential data. The C# property Credentials travels under the JSON key "data".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema("Response containing credentials that a Client Workload requests with expiration details", Title = "CredentialsResponse")]
public class ApiCredentialsResponse
{
    /// <summary>
    /// No string-enum converter is attached here, unlike the request, so unless serializer options
    /// add one, this is written as the enum's number.
    /// </summary>
    [SwaggerSchema("Type of credential returned by your configured Credential Provider")]
    [Required]
    [JsonPropertyName("credentialType")]
    public CredentialProviderTypes CredentialType { get; set; }

    /// <summary>
    /// When the value is null, the key is left out of the output entirely, so clients must read a
    /// missing expiresAt as non-expiring.
    /// </summary>
    [SwaggerSchema("Token expiration time in ISO 8601 format, null for non-expiring credentials")]
    [JsonPropertyName("expiresAt")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public DateTime? ExpiresAt { get; set; }

    [SwaggerSchema("Credential data returned by your configured Credential Provider")]
    [Required]
    [JsonPropertyName("data")]
    public EdgeCredentials Credentials { get; set; }
}
