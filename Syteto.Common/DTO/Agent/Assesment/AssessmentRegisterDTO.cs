/*
 * JSON payload with version and gitSha fields. Any other JSON properties are collected into
 * ExtensionData rather than dropped.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Agent.Assesment;

public class AssessmentRegisterDTO
{
    [JsonPropertyName("version")] public string? Version { get; set; }

    [JsonPropertyName("gitSha")] public string? GitSHA { get; set; }

    [JsonExtensionData] public Dictionary<string, JsonElement>? ExtensionData { get; set; }
}
