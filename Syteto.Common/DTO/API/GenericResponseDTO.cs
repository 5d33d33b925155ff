using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.API;

/// <summary>
/// Error body of a failed API call.
/// </summary>
public class GenericResponseDTO
{
    [JsonPropertyName("message")]
    public string Message { get; set; }
}
