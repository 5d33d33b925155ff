/*
 * Maps one device record from a JSON payload with snake_case field names onto typed properties
 * through System.Text.Json attributes. Fields without a matching property are kept rather than
 * dropped.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;

namespace Syteto.Common.DTO.Tenant.Integration;

public class CrowdStrikeDeviceDTO
{
    [JsonPropertyName("device_id")]
    public string? DeviceId { get; set; }

    [JsonPropertyName("hostname")]
    public string? Hostname { get; set; }

    [JsonPropertyName("serial_number")]
    public string? SerialNumber { get; set; }

    /// <summary>
    /// Reading and writing this flag goes through CrowdStrikeBooleanConverter instead of the
    /// default boolean handling. If the field is absent, it stays false.
    /// </summary>
    [JsonPropertyName("reduced_functionality_mode")]
    [JsonConverter(typeof(CrowdStrikeBooleanConverter))]
    public bool ReducedFunctionalityMode { get; set; }

    [JsonPropertyName("first_seen")]
    public DateTime FirstSeen { get; set; }

    [JsonPropertyName("last_seen")]
    public DateTime LastSeen { get; set; }

    [JsonPropertyName("local_ip")]
    public string? LocalIP { get; set; }

    [JsonPropertyName("connection_ip")]
    public string? ConnectionIP { get; set; }

    [JsonPropertyName("mac_address")]
    public string? MACAddress { get; set; }

    /// <summary>
    /// Every JSON field not matched by a property above is collected here under its name and
    /// written back out on serialization.
    /// </summary>
    [JsonExtensionData]
    public Dictionary<string, JsonElement>? ExtensionData { get; set; }
}
