using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Request;

/// <summary>
/// Request from a client. Version and Network are marked Required for DataAnnotations validation.
/// </summary>
public class ClientRequestDTO
{
    [Required]
    [JsonPropertyName("version")]
    public string Version { get; set; }

    /// <summary>
    /// Network information gathered based on request transport layer
    /// </summary>
    [Required]
    [JsonPropertyName("network")]
    public NetworkDTO Network { get; set; }
}
