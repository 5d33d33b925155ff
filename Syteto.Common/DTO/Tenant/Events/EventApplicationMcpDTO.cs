using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

/// <summary>
/// Unknown JSON properties land in ExtensionData and are written back on serialization, so
/// undeclared fields survive a round trip. Tool, resource and prompt names belong to their matching
/// McpMethod and otherwise stay null. Exception category and code are plain strings, not enums, so
/// new values deserialize without changing this class.
/// </summary>
public class EventApplicationMcpDTO
{
    /// <summary>
    /// Method that the client called. Enables analysis per MCP operation.
    /// </summary>
    [JsonPropertyName("mcpMethod")]
    public string? McpMethod { get; set; } = null;

    /// <summary>
    /// Specific tool name when Method=tools/call. Enables per-tool security policies.
    /// </summary>
    [JsonPropertyName("mcpToolName")]
    public string? McpToolName { get; set; } = null;

    /// <summary>
    /// Resource URI when Method=resources/read. Enables access pattern analysis.
    /// </summary>
    [JsonPropertyName("mcpResourceUri")]
    public string? McpResourceUri { get; set; } = null;

    /// <summary>
    /// Prompt name when Method=prompts/get. Useful for auditing which prompts are accessed.
    /// </summary>
    [JsonPropertyName("mcpPromptName")]
    public string? McpPromptName { get; set; } = null;

    /// <summary>
    /// Originating client workload information.
    /// </summary>
    [JsonPropertyName("originatingClientWorkload")]
    public EventWorkloadItemDTO? OriginatingClientWorkload { get; set; } = null;

    /// <summary>
    /// Broad category label that groups related failures together for filtering and reporting.
    /// Common values: "Authentication", "AccessDenied", "RateLimit", "ResourceNotFound", "ToolNotFound".
    /// </summary>
    [JsonPropertyName("exceptionCategory")]
    public string? ExceptionCategory { get; set; } = null;

    /// <summary>
    /// Specific failure reason for that category.
    /// For category "Authentication": "UnsupportedMethod", "TokenExpired", "TokenInvalid".
    /// For category "AccessDenied": "UnauthorizedScope", "UnauthorizedTool".
    /// </summary>
    [JsonPropertyName("exceptionCode")]
    public string? ExceptionCode { get; set; } = null;

    /// <summary>
    /// Extension data for unknown or future JSON properties.
    /// This ensures forward compatibility with new fields added in the future.
    /// </summary>
    [JsonExtensionData] 
    public Dictionary<string, JsonElement>? ExtensionData { get; set; }
}
