/*
 * Groups the optional guard settings: a CrowdStrike guard and an MCP tool filter.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response;

public class GuardDTO
{
    [JsonPropertyName("crowdstrikeAidr")]
    public CrowdStrikeAIDREdgeDTO CrowdstrikeAIDR { get; set; }

    [JsonPropertyName("toolFilter")]
    public McpToolFilterDTO McpToolFilter { get; set; }
}
