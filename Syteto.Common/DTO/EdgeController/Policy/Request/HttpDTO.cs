/*
 * Holds the HTTP part of a request: URI, version, method and header dictionaries, all marked
 * Required. The Headers setter passes each incoming dictionary through KeysToTitleCase before
 * storing it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Utils;

namespace Syteto.Common.DTO.EdgeController.Policy.Request;

public class HttpDTO
{
    [Required]
    [JsonPropertyName("uri")]
    public string Uri { get; set; }

    [Required]
    [JsonPropertyName("httpVersion")]
    public string HttpVersion { get; set; }

    [Required]
    [JsonPropertyName("httpMethod")]
    public string HttpMethod { get; set; }

    private List<IDictionary<string, string>> headers;
    [Required]
    [JsonPropertyName("headers")]
    public List<IDictionary<string, string>> Headers
    {
        get
        {
            return headers;
        }
        // A null value is kept as null, so Required reports it.
        set
        {
            if (value == null)
            {
                headers = null;
                return;
            }

            // A fresh list is built, so the caller's list object is never stored. An empty input
            // gives an empty list, which still passes Required because it is not null.
            headers = [];
            foreach (var header in value)
            {
                headers.Add(header.KeysToTitleCase());
            }
        }
    }
}
