/*
 * Wraps an optional list of countries under the JSON key "locations".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.GeoLocation;

public class LocationsDTO
{
    [JsonPropertyName("locations")] public IEnumerable<CountryDTO>? Locations { get; set; } = null!;
}
