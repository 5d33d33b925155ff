/*
 * Weekday with a display name and an ordinal number.
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class WeekDayDTO
{
    public string Name { get; set; }

    public int Ordinal { get; set; }
}
