namespace Syteto.Common.DTO.Tenant.Audit;

using Syteto.Strings;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO for the Client details of an Syteto Audit Log.
/// </summary>
[SwaggerSchema("DTO for the Client details of an Syteto Audit Log")]
[SwaggerTag("Audit Log")]
public class AuditClientDTO
{
    /// <summary>
    /// IP Address of the remote client.
    /// </summary>
    [SwaggerSchema("IP Address of the remote client")]
    public string? IpAddress { get; set; }

    /// <summary>
    /// HTTP User Agent of the remote client.
    /// </summary>
    [SwaggerSchema("HTTP User Agent of the remote client")]
    public UserAgentDTO? UserAgent { get; set; }
}
