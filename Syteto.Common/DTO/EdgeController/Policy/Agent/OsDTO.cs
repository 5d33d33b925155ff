using System.Text.Json.Serialization;
using SwaggerSchema = Swashbuckle.AspNetCore.Annotations.SwaggerSchemaAttribute;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// Operating system environment information for Client Workload attestation
/// </summary>
[SwaggerSchema("Operating system environment information for Client Workload attestation")]
public class OsDTO
{
    /// <summary>
    /// Environment variables available to the Client Workload
    /// </summary>
    [JsonPropertyName("environment")]
    public EnvironmentDTO Environment { get; set; }
}
