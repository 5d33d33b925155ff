/*
 * Listing view of one routing record: entity fields plus the resource set name, the proxy URL and
 * proxy credentials.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Routing;

[SwaggerTag("Routing", null!)]
[SwaggerSchema("Individual Routing record for listing")]
public class ListRoutingDTO : EntityDTO
{
    [SwaggerSchema("Name of the Resource Set related to routing")]
    public string ResourceSetName { get; set; } = null!;

    [SwaggerSchema("URL of the proxy. The format is http(s)://server:port")]
    public string ProxyUrl { get; set; } = null!;

    /// <summary>
    /// Without a condition, JsonIgnore drops both proxy credential properties from JSON reading and
    /// writing, so only code can set them.
    /// </summary>
    [JsonIgnore]
    public string ProxyUser { get; set; } = null!;

    [JsonIgnore]
    public string? ProxyPwd { get; set; } = null!;
}
