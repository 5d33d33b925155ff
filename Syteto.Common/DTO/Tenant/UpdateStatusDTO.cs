/*
 * Carries the single Active flag for a status change.
 */
namespace Syteto.Common.DTO.Tenant;

public class UpdateStatusDTO
{
    public bool Active { get; set; }
}
