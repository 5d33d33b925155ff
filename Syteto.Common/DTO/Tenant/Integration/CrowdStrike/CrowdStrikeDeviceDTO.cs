/*
 * Maps a device record's snake_case JSON keys onto typed properties through System.Text.Json
 * attributes, with one field read through a custom converter. Any key not claimed by a named
 * property is kept in ExtensionData, so that data survives a deserialize–serialize round trip.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;

namespace Syteto.Common.DTO.Tenant.Integration.CrowdStrike;

public class CrowdStrikeDeviceDTO
{
    [JsonPropertyName("device_id")]
    public string DeviceId { get; set; }
    [JsonPropertyName("hostname")]
    public string Hostname { get; set; }
    [JsonPropertyName("serial_number")]
    public string SerialNumber { get; set; }
    /// <summary>
    /// Read through CrowdStrikeBooleanConverter instead of the default boolean handling.
    /// </summary>
    [JsonPropertyName("reduced_functionality_mode")]
    [JsonConverter(typeof(CrowdStrikeBooleanConverter))]
    public bool ReducedFunctionalityMode { get; set; }
    /// <summary>
    /// Both timestamps are non-nullable, so a JSON null or an unparsable date string here makes
    /// deserialization throw.
    /// </summary>
    [JsonPropertyName("first_seen")]
    public DateTime FirstSeen { get; set; }
    [JsonPropertyName("last_seen")]
    public DateTime LastSeen { get; set; }
    [JsonPropertyName("local_ip")]
    public string LocalIP { get; set; }
    [JsonPropertyName("connection_ip")]
    public string ConnectionIP { get; set; }
    [JsonPropertyName("mac_address")]
    public string MACAddress { get; set; }

    [JsonExtensionData]
    public Dictionary<string, JsonElement> ExtensionData { get; set; }
}
