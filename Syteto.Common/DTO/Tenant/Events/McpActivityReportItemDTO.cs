using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

/// <summary>
/// Represents a single MCP activity analytics item in the response
/// </summary>
public class McpActivityReportItemDTO
{
    /// <summary>
    /// The time of the most recent event in this aggregate, in the user's local timezone.
    /// </summary>
    [JsonPropertyName("lastSeen")]
    public DateTime LastSeen { get; set; }
    
    /// <summary>
    /// The time of the most recent event in this aggregate in UTC. Used by the frontend to display dates in the user's device timezone.
    /// </summary>
    [JsonPropertyName("lastSeenUtc")]
    public DateTime LastSeenUtc { get; set; }
    
    /// <summary>
    /// User that identified this event
    /// </summary>
    [JsonPropertyName("user")]
    public string User { get; set; }
    
    /// <summary>
    /// MCP Client
    /// </summary>
    [JsonPropertyName("mcpClient")]
    public string McpClient { get; set; }
    
    /// <summary>
    /// MCP Server
    /// </summary>
    [JsonPropertyName("mcpServer")]
    public string McpServer { get; set; }
    
    /// <summary>
    /// MCP Method
    /// </summary>
    [JsonPropertyName("mcpMethod")]
    public string McpMethod { get; set; }
    
    /// <summary>
    /// MCP Target
    /// </summary>
    [JsonPropertyName("target")]
    public string Target { get; set; }
    
    /// <summary>
    /// Request Count
    /// </summary>
    [JsonPropertyName("requests")]
    public long Requests { get; set; }
    
    /// <summary>
    /// Exception Category
    /// </summary>
    [JsonPropertyName("exceptionCategory")]
    public string ExceptionCategory { get; set; }
    
    /// <summary>
    /// Exception Code
    /// </summary>
    [JsonPropertyName("exceptionCode")]
    public string ExceptionCode { get; set; }
    
    /// <summary>
    /// MCP Servers
    /// </summary>
    [JsonPropertyName("servers")]
    public List<string> Servers { get; set; }
}
