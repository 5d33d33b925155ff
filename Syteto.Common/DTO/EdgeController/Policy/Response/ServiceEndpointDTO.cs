/*
 * Describes a service endpoint: the transport protocol, host and port are required, and the
 * application protocol, TLS flag and certificate verification mode are optional.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class ServiceEndpointDTO
    {
        [JsonPropertyName("applicationProtocol")]
        public string ApplicationProtocol { get; set; }

        [Required, JsonPropertyName("transportProtocol")]
        public string TransportProtocol { get; set; }

        [Required, JsonPropertyName("host")]
        public string Host { get; set; }

        [Required, JsonPropertyName("port")]
        public int Port { get; set; }

        /// <summary>
        /// Nullable, so "unset" is kept apart from false and is written as JSON null.
        /// </summary>
        [JsonPropertyName("tls")]
        public bool? Tls { get; set; }

        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonPropertyName("tlsCertificateVerificationMode"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string TlsCertificateVerificationMode { get; set; }
    }
}
