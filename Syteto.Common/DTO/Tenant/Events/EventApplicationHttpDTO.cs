/*
 * Carries an event's HTTP method, version, URI, headers and response code under fixed camel-case
 * JSON names.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

public class EventApplicationHttpDTO
{
    [JsonPropertyName("httpMethod")]
    public string? HttpMethod { get; set; } = null;

    [JsonPropertyName("httpVersion")]
    public string? HttpVersion { get; set; } = null;

    [JsonPropertyName("uri")]
    public string? Uri { get; set; } = null;

    /// <summary>
    /// Each list entry is its own name/value dictionary, and the whole list defaults to null.
    /// </summary>
    [JsonPropertyName("headers")]
    public List<IDictionary<string, string>>? Headers { get; set; } = null;

    [JsonPropertyName("httpResponseCode")]
    public ushort HttpResponseCode { get; set; }
}
