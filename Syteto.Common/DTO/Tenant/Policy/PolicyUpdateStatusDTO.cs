using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.Policy;

/// <summary>
/// Required on value types cannot catch a missing field; an absent Id binds as 0 and an absent
/// IsActive as false.
/// </summary>
public class PolicyUpdateStatusDTO
{
    [Required]
    public int Id { get; set; }

    [Required]
    public bool IsActive { get; set; }
}
