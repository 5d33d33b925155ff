using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Request;

/// <summary>
/// Credentials request. DirectiveId is the only member without Required.
/// </summary>
public class CredentialsRequestDTO
{
    [Required]
    [JsonPropertyName("version")]
    public string Version { get; set; }
    
    /// <summary>
    /// DirectiveId Value of credentials
    /// </summary>
    [JsonPropertyName("directiveId")]
    public string DirectiveId { get; set; }

    /// <summary>
    /// List of credentials
    /// </summary>
    [Required]
    [JsonPropertyName("credentials")]
    public List<string> Credentials { get; set; }

    /// <summary>
    /// Should we send acquired data to Core for compliance and metrics
    /// </summary>
    [Required]
    [JsonPropertyName("collection")]
    public List<TrafficContentValueDTO> TrafficContentValues { get; set; }
}
