using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// Process information for Client Workload identification
/// </summary>
[SwaggerSchema("Process information for Client Workload identification")]
public class ProcessDTO
{
    /// <summary>
    /// Process name
    /// </summary>
    [SwaggerSchema(Description = "Process name")]
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Process identifier (PID)
    /// </summary>
    [SwaggerSchema(Description = "Process identifier (PID)")]
    [JsonPropertyName("pid")]
    public int PID { get; set; }

    /// <summary>
    /// UserID is a plain int, so a missing value reads as 0.
    /// </summary>
    [SwaggerSchema(Description = "User identifier running the process")]
    [JsonPropertyName("userId")]
    public int UserID { get; set; }

    /// <summary>
    /// Username running the process
    /// </summary>
    [SwaggerSchema(Description = "Username running the process")]
    [JsonPropertyName("userName")]
    public string UserName { get; set; }

    /// <summary>
    /// Executable file path of the process
    /// </summary>
    [SwaggerSchema(Description = "Executable file path of the process")]
    [JsonPropertyName("exePath")]
    public string FullPath { get; set; }

    /// <summary>
    /// Command line running the process
    /// </summary>
    [SwaggerSchema(Description = "Command line running the process")]
    [JsonPropertyName("commandLine")]
    public string FullCommandLine { get; set; }

    /// <summary>
    /// Executable hash of the process
    /// </summary>
    [SwaggerSchema(Description = "Executable hash of the process")]
    [JsonPropertyName("exeHash")]
    public string ExeHash { get; set; }
}
