/*
 * Groups an event's optional HTTP and MCP application details; either may stay null.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

public class EventApplicationDTO
{
    [JsonPropertyName("http")]
    public EventApplicationHttpDTO? Http { get; set; } = null;

    [JsonPropertyName("mcp")]
    public EventApplicationMcpDTO? Mcp { get; set; } = null;
}
