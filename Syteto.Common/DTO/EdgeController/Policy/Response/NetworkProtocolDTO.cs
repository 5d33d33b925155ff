/*
 * Wraps the TCP application-protocol settings under the required key "tcp".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class NetworkProtocolDTO
    {
        [Required, JsonPropertyName("tcp")]
        public ApplicationProtocolDTO Tcp { get; set; }
    }
}
