using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    /// <summary>
    /// DTO for Connect response from EC
    /// </summary>
    public class ConnectDTO
    {
        /// <summary>
        /// Null when the connect response carries no client TLS data.
        /// </summary>
        [JsonPropertyName("clientTlsAuthentication")]
        public ClientTlsAuthentication ClientTlsAuthentication { get; set; }
    }
}
