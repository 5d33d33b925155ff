/*
 * Typed view of three STS request headers. JsonPropertyName keeps hyphenated wire names such as
 * X-Amz-Security-Token, which cannot be C# identifiers.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Agent.Assesment;

public class StsHeadersDTO
{
    [JsonPropertyName("X-Amz-Date")]
    public string? XAmzDate { get; set; } = null!;

    [JsonPropertyName("X-Amz-Security-Token")]
    public string? XAmzSecurityToken { get; set; }

    [JsonPropertyName("Authorization")]
    public string Authorization { get; set; } = null!;
}
