using System;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response;

/// <summary>
/// Names the MCP tools that are visible and those that are invocable, each as a separate rule. Name
/// and ExternalId are not serialized.
/// </summary>
public class McpToolFilterDTO
{
    [JsonIgnore]
    public string Name { get; set; }

    [JsonIgnore]
    public Guid ExternalId { get; set; }

    [JsonPropertyName("visible")]
    public McpToolFilterRuleDTO Visible { get; set; }

    [JsonPropertyName("invocable")]
    public McpToolFilterRuleDTO Invocable { get; set; }
}
