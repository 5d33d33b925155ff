/*
 * Moves the entity identified by ExternalId to a new Position.
 */
namespace Syteto.Common.DTO.Tenant;

public class UpdatePriorityDTO
{
    public Guid ExternalId { get; set; }
    public int Position { get; set; }
}
