namespace Syteto.Common.DTO.Tenant.IdentityProvider;

/// <summary>
/// Response DTO for discovered groups from UserInfo API
/// </summary>
public class DiscoveredGroupDTO
{
    public Guid Id { get; set; }
    public int IdpId { get; set; }
    /// <summary>
    /// The null-forgiving defaults still leave these null at runtime until assigned.
    /// </summary>
    public string GroupName { get; set; } = null!;
    public string Source { get; set; } = null!;
    public DateTime FirstSeenAt { get; set; }
    public DateTime LastSeenAt { get; set; }
}
