/*
 * Holds one event grouping: its reason, severity and count.
 */
namespace Syteto.Common.DTO.Tenant.Events;

public class EventGroupItemDTO
{
    public string Reason { get; set; }
    public string Severity { get; set; }
    public int Count { get; set; }
}
