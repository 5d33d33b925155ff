/*
 * Geolocation of one IP address: country ISO code plus an optional subdivision code and its
 * confidence.
 */
namespace Syteto.Common.DTO.GeoLocation;

public class GeoIpLocationDTO
{
    public string IpAddress { get; set; } = default!;
    public string CountryIsoCode { get; set; } = default!;
    public int? SubdivisionConfidence { get; set; }
    public string? SubdivisionIsoCode { get; set; } = default!;
}
