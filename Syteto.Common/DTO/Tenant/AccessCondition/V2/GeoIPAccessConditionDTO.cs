/*
 * Location access condition; the constructor sets its type string, and Locations holds its country
 * entries.
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class GeoIPAccessConditionDTO : AccessConditionV2DTO
{
    public GeoIPAccessConditionDTO() => IntegrationType = "SytetoGeoIPCondition";

    public ICollection<GeoIPAccessConditionLocationDTO> Locations { get; set; } = null!;
}
