/*
 * Identity provider login data with fixed camelCase JSON keys: email, expiry, return URL, tokens
 * and provider id.
 */
using System.Text.Json.Serialization;
#nullable disable

namespace Syteto.Common.DTO.IdentityServer;

public class IdpExternalSamlAuthenticationDTO
{
    [JsonPropertyName("email")]
    public string Email { get; set; }
    [JsonPropertyName("expiration")]
    public DateTime Expiration { get; set; }
    [JsonPropertyName("returnUrl")]
    public string ReturnUrl { get; set; }
    [JsonPropertyName("oidcToken")]
    public string OidcToken { get; set; }
    [JsonPropertyName("samlToken")]
    public Guid? SamlToken {get;set; }
    /// <summary>
    /// Has no JsonPropertyName, so its JSON key depends on the serializer's naming options.
    /// </summary>
    public string IdpName { get; set; }

    [JsonPropertyName("idpId")]
    public Guid? IdpId { get; set; }
}
