/*
 * Create or update shape for one routing entry, which binds a proxy URL to a resource set that
 * clients refer to by external Guid.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Routing;

[SwaggerTag("Routing", null!)]
[SwaggerSchema("Individual Routing")]
public class RoutingDTO : EntityDTO
{
    /// <summary>
    /// MaxLength fills {1} with 255 in the message, and UrlAndPortValidation runs its own check
    /// alongside it.
    /// </summary>
    [SwaggerSchema("URL of the proxy. The format is http(s)://server:port")]
    [MaxLength(255, ErrorMessage = "Maximum {1} characters allowed for proxy endpoint")]
    [UrlAndPortValidation]
    [Required]
    public string ProxyUrl { get; set; } = null!;

    [JsonIgnore]
    public string? ProxyUser { get; set; } = null!;

    [JsonIgnore]
    public string? ProxyPwd { get; set; } = null!;

    /// <summary>
    /// The internal integer key never appears in JSON; clients send the Guid below instead.
    /// </summary>
    [JsonIgnore]
    public int ResourceSetId { get; set; }

    /// <summary>
    /// The Guid travels under the JSON name "resourceSetId" and defaults to
    /// DTO.Constants.DefaultResourceSet when the request omits it.
    /// </summary>
    [SwaggerSchema("ID of the Resource Set related to routing", Format = "uuid")]
    [JsonPropertyName("resourceSetId")]
    [Required]
    public Guid ResourceSetExternalId { get; set; } = DTO.Constants.DefaultResourceSet;
}
