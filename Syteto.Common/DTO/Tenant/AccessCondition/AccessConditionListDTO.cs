namespace Syteto.Common.DTO.Tenant.AccessCondition;

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// Page of Access Conditions.
/// </summary>
[SwaggerSchema("Page of Access Conditions")]
[SwaggerTag("Access Condition")]
public class AccessConditionListDTO<T> : ListDTO where T : class
{
    /// <summary>
    /// Total number of Access Conditions.
    /// </summary>
    [JsonPropertyName("recordsTotal")]
    [SwaggerSchema("Total number of Access Conditions")]
    public int RecordsTotal { get; set; }

    /// <summary>
    /// Page of Access Conditions.
    /// </summary>
    [SwaggerSchema("Page of Access Conditions")]
    public List<T>? AccessConditions { get; set; }

    /// <summary>
    /// HTTP Status Code of the response.
    /// </summary>
    [JsonPropertyName("statusCode")]
    [SwaggerSchema("HTTP Status Code of the response")]
    public int StatusCode { get; set; } = 200;
}
