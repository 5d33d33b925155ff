/*
 * Binds JSON holding an HTTP request and a string-keyed query map.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Reponse.Functions
{
    public class CredentialFunctionDTO
    {
        [JsonPropertyName("httpRequest")]
        public HttpRequestDTO HttpRequest { get; set; }

        /// <summary>
        /// Starts empty, so it stays non-null when the JSON omits this key.
        /// </summary>
        [JsonPropertyName("jsonQuery")]
        public Dictionary<string, string> JsonQuery { get; set; } = new();
    }
}
