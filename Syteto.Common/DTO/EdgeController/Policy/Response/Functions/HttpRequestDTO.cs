/*
 * Describes an outbound HTTP call: method, host, port, path, query parameters, headers, TLS flag,
 * timeouts, inject filters and a body template. Lists and filters start non-null, so a payload
 * that omits them still yields empty lists and a default filter object.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response.Functions;

/// <summary>
/// URL where the pipeline should perform an API call to retrieve the credential
/// </summary>
public class HttpRequestDTO
{
    [JsonPropertyName("method")]
    public string Method { get; set; }

    [JsonPropertyName("host")]
    public string Host { get; set; }

    [JsonPropertyName("port")]
    public int Port { get; set; }

    [JsonPropertyName("path")]
    public string Path { get; set; }

    [JsonPropertyName("queryParams")]
    public List<Dictionary<string, string>> QueryParams { get; set; } = [];

    [JsonPropertyName("tls")]
    public bool Tls { get; set; }

    /// <summary>
    /// A short holds at most 32767, so JSON values above that fail deserialization.
    /// </summary>
    [JsonPropertyName("timeoutConnect")]
    public short TimeoutConnect { get; set; } = 2_000;

    [JsonPropertyName("timeout")]
    public short Timeout { get; set; } = 5_000;

    [JsonPropertyName("headers")]
    public List<Dictionary<string, string>> Headers { get; set; } = [];

    [JsonPropertyName("httpInjectFilters")]
    public HttpInjectFiltersDTO HttpInjectFilters { get; set; } = new HttpInjectFiltersDTO();

    /// <summary>
    /// No initializer here, so Template stays null when the payload omits it.
    /// </summary>
    [JsonPropertyName("template")]
    public HttpRequestBodyTemplateDTO Template { get; set; }
}
