/*
 * Country entry of a location condition: id, required short name, optional two-letter code,
 * subdivisions and the parent condition id.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class GeoIPAccessConditionLocationDTO
{
    public int Id { get; set; }
    [Required] public string ShortName { get; set; } = null!;
    public string? Alpha2Code { get; set; }
    public ICollection<GeoIPAccessConditionSubdivisionDTO> Subdivisions { get; set; } = null!;
    public int GeoIPAccessConditionId { get; set; }
}
