namespace Syteto.Common.DTO.Tenant.IdentityProvider;

/// <summary>
/// StatusCode defaults to 200 and DiscoveredGroups to an empty list rather than null.
/// </summary>
public class DiscoveredGroupListDTO : ListDTO
{
    /// <summary>
    /// Total number of records
    /// </summary>
    public int RecordsTotal { get; set; }

    /// <summary>
    /// Status code
    /// </summary>
    public int StatusCode { get; set; } = 200;

    /// <summary>
    /// Discovered Groups
    /// </summary>
    public List<DiscoveredGroupDTO> DiscoveredGroups { get; set; } = new List<DiscoveredGroupDTO>();
}
