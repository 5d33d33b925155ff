/*
 * Shape of the health response, with each property mapped to a camelCase JSON name. All values are
 * strings, SessionExpiresAt included, so any timestamp travels as text.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.API;

/// <summary>
/// Body of the health endpoint.
/// </summary>
public class HealthDTO
{
    [JsonPropertyName("status")]
    public string Status { get; set; }

    [JsonPropertyName("version")]
    public string Version { get; set; }

    [JsonPropertyName("gitSha")]
    public string GitSha { get; set; }

    [JsonPropertyName("host")]
    public string Host { get; set; }

    [JsonPropertyName("user")]
    public string User { get; set; }

    [JsonPropertyName("userFullName")]
    public string UserFullName { get; set; }

    [JsonPropertyName("tenant")]
    public string Tenant { get; set; }

    [JsonPropertyName("sessionExpiresAt")]
    public string SessionExpiresAt { get; set; }
}
