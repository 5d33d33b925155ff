/*
 * Pairs an HTTP request with a list of response queries. ResponseQuery starts as an empty list,
 * never null.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response.Functions
{
    public class CredentialEdgeFunctionDTO
    {
        [JsonPropertyName("httpRequest")]
        public HttpRequestDTO HttpRequest { get; set; }

        [JsonPropertyName("responseQuery")]
        public List<ResponseQueryDTO> ResponseQuery { get; set; } = new List<ResponseQueryDTO>();
    }
}
