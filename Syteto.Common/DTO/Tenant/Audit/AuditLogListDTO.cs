namespace Syteto.Common.DTO.Tenant.Audit;

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// Page of Syteto Audit Logs.
/// </summary>
[SwaggerSchema("Page of Syteto Audit Logs")]
[SwaggerTag("Audit Log")]
public class AuditLogListDTO : ListDTO
{
    /// <summary>
    /// Total number of Syteto Audit Logs.
    /// </summary>
    [JsonPropertyName("recordsTotal")]
    [SwaggerSchema("Total number of Syteto Audit Logs")]
    public int RecordsTotal { get; set; }

    /// <summary>
    /// Page of Syteto Audit Logs.
    /// </summary>
    [JsonPropertyName("auditLogs")]
    [SwaggerSchema("Page of Syteto Audit Logs")]
    public List<AuditLogDTO>? AuditLogs { get; set; }

    /// <summary>
    /// HTTP Status Code of the response.
    /// </summary>
    [JsonPropertyName("statusCode")]
    [SwaggerSchema("HTTP Status Code of the response")]
    public int StatusCode { get; set; } = 200;
}
