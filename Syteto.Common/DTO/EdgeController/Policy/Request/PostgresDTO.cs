/*
 * Holds PostgreSQL connection-start fields: protocol version, user and database. Validation
 * rejects any that is null.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Request;

public class PostgresDTO
{
    [Required]
    [JsonPropertyName("protocolVersion")]
    public string ProtocolVersion { get; set; }

    [Required]
    [JsonPropertyName("user")]
    public string User { get; set; }

    [Required]
    [JsonPropertyName("database")]
    public string Database { get; set; }
}
