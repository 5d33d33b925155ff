using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response;

/// <summary>
/// A tool-filter rule made of a default string and a list of tool names.
/// </summary>
public class McpToolFilterRuleDTO
{
    [JsonPropertyName("default")]
    public string Default { get; set; }

    [JsonPropertyName("tools")]
    public string[] Tools { get; set; }
}
