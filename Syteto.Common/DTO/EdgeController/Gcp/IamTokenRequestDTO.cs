/*
 * Builds a GCP IAM token request with a scope list and a lifetime sent as a seconds string. The
 * Lifetime property is hidden from JSON, so its default of 3600 goes out as "lifetime": "3600s".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Gcp;

public class IAMTokenRequestDTO
{
    [JsonPropertyName("scope")]
    public string[] Scope { get; set; }

    [JsonPropertyName("lifetime")]
    public string LifetimeDuration => $"{Lifetime}s";

    [JsonIgnore]
    public int Lifetime { get; set; } = 3600;
}
