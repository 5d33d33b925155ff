/*
 * Token part of a token response, read with the snake_case names access_token, token_type and
 * expires_in; TokenService adds ExpiresIn seconds to the arrival time.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.API;

public class TokenDTO
{
    [JsonPropertyName("access_token")]
    public string AccessToken { get; set; }

    [JsonPropertyName("token_type")]
    public string TokenType { get; set; }

    /// <summary>
    /// Seconds until the token expires.
    /// </summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
