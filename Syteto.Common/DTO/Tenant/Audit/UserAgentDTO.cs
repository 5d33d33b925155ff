namespace Syteto.Common.DTO.Tenant.Audit;

using Syteto.Strings;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO for the HTTP User Agent of an individual Syteto Audit Log.
/// </summary>
[SwaggerSchema("DTO for the HTTP User Agent of an individual Syteto Audit Log")]
[SwaggerTag("Audit Log")]
public class UserAgentDTO
{
    /// <summary>
    /// The browser as determined from the HTTP User Agent.
    /// </summary>
    [SwaggerSchema("The browser as determined from the HTTP User Agent")]
    public string? Browser { get; set; }

    /// <summary>
    /// The operating system as determined from the HTTP User Agent.
    /// </summary>
    [SwaggerSchema("The operating system as determined from the HTTP User Agent")]
    public string? OperatingSystem { get; set; }

    /// <summary>
    /// The raw HTTP User Agent.
    /// </summary>
    [SwaggerSchema("The raw HTTP User Agent")]
    public string? Raw { get; set; }
}
