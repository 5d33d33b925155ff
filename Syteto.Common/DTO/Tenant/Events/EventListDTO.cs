using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Events;

/// <summary>
/// Events serialize as workloadEvents and stay null until assigned.
/// </summary>
public class EventListDTO : ListDTO
{
    /// <summary>
    /// Total number of records
    /// </summary>
    [JsonPropertyName("recordsTotal")]
    public int RecordsTotal { get; set; }

    /// <summary>
    /// Events
    /// </summary>
    [JsonPropertyName("workloadEvents")]
    public List<EventDTO> Events { get; set; }

    /// <summary>
    /// Status code
    /// </summary>
    [JsonPropertyName("statusCode")]
    public int StatusCode { get; set; } = 200;
}
