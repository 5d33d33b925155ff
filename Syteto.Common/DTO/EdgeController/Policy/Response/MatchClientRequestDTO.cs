/*
 * Matches a client request on its protocols, starting with the TCP entry.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class MatchClientRequestDTO
    {
        [Required, JsonPropertyName("protocols")]
        public NetworkProtocolDTO Protocols { get; set; }
    }
}
