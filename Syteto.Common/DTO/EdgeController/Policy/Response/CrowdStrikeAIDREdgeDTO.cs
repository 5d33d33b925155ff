/*
 * Settings object for the CrowdStrike guard. Token, base URL, fail-open flag, timeout and retry
 * count are serialized. Name and ExternalId carry identity only inside the process and are never
 * written to JSON.
 */
using System;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class CrowdStrikeAIDREdgeDTO
    {
        [JsonIgnore]
        public string Name { get; set; }
        [JsonIgnore]
        public Guid ExternalId { get; set; }
        [JsonPropertyName("token")]
        public string Token { get; set; }
        [JsonPropertyName("baseUrl")]
        public string BaseUrl { get; set; }
        [JsonPropertyName("failOpen")]
        public bool FailOpen { get; set; }
        [JsonPropertyName("timeoutMs")]
        public int TimeoutMs { get; set; }
        [JsonPropertyName("maxRetries")]
        public int MaxRetries { get; set; }

    }
}
