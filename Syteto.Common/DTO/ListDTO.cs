/*
 * Describes a paged API result for System.Text.Json and Swagger. The non-generic ListDTO carries
 * only the page number, page size and ordering string, while ListDTO<TDTO> repeats those three
 * under the same JSON names and adds the total count, the page's entities and a status code. The
 * two classes share no base type, so their common fields are declared twice and match in JSON only
 * because both use the same names.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO;

/// <summary>
/// Base result DTO, used to pass standard information about the page results
/// </summary>
public class ListDTO
{
    /// <summary>
    /// JsonPropertyName fixes the wire name as "page" whatever naming policy the serializer uses;
    /// an unset value is 0.
    /// </summary>
    [JsonPropertyName("page")]
    [SwaggerSchema("Page of entities")]
    public int Page { get; set; }

    [JsonPropertyName("perPage")]
    [SwaggerSchema("Number of entities requested for the current page")]
    public int PerPage { get; set; }

    [JsonPropertyName("order")]
    [SwaggerSchema("Ordering criteria used for the current page")]
    public string Order { get; set; }
}

/// <summary>
/// Standard result for a page of Entities within the Syteto API
/// </summary>
public class ListDTO<TDTO> where TDTO : class
{
    [JsonPropertyName("page")]
    [SwaggerSchema("Current page number of entities")]
    public int Page { get; set; } = default;

    [JsonPropertyName("perPage")]
    [SwaggerSchema("Number of entities requested for the current page")]
    public int PerPage { get; set; } = default;

    [JsonPropertyName("order")]
    [SwaggerSchema("Ordering criteria used for the current page")]
    public string Order { get; set; } = default;

    /// <summary>
    /// Has no JsonPropertyName, so its JSON name follows the serializer's naming policy; it counts
    /// entities across all pages, unlike PerPage.
    /// </summary>
    [SwaggerSchema("Total number of entities available")]
    public int RecordsTotal { get; set; } = default;

    /// <summary>
    /// Excluded from JSON in both directions, so it is never sent to or read from clients.
    /// </summary>
    [JsonIgnore]
    public string EntitiesPropertyName { get; set; } = default;

    [SwaggerSchema("Page of entities for this request")]
    public List<TDTO> Entities { get; set; } = default;

    /// <summary>
    /// Stays 200 unless the builder of the result sets another code.
    /// </summary>
    [SwaggerSchema("HTTP StatusCode for the current result")]
    public int StatusCode { get; set; } = 200;
}
