/*
 * Holds a certificate chain string, serialized as "certChain".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class ClientTlsAuthentication
    {
        [JsonPropertyName("certChain")]
        public string CertChain { get; set; }
    }
}
