/*
 * Wraps TimeZoneInfo to list system zones for display, resolve a zone from an IANA or system id,
 * and test whether a time of day falls inside an HH:mm range.
 */
using Syteto.Common.DTO.Tenant.AccessCondition.Types;
using Syteto.Common.Services.Interfaces;
using System.Globalization;

namespace Syteto.Common.Services;

public class DateTimeService : IDateTimeService
{
    public DateTimeService()
    {
    }

    public List<TimeZoneDTO> GetSystemTimeZones()
    {
        return TimeZoneInfo.GetSystemTimeZones()
            .Select(x => new TimeZoneDTO
            {
                TimeZoneId = x.Id,
                Label = x.DisplayName.Replace('_', ' '),
                Group = $"UTC" + ((x.GetUtcOffset(DateTime.UtcNow) < TimeSpan.Zero) ? "-" : "+") +
                        x.GetUtcOffset(DateTime.UtcNow).ToString(@"hh\:mm", CultureInfo.InvariantCulture)
            }).ToList();
    }

    public TimeZoneInfo GetValidTimeZoneInfo(string timezoneId)
    {
        // An IANA id such as Europe/Paris is converted and looked up, which throws if the zone is
        // absent. Any other id is matched exactly against the system zones, giving null when none
        // matches.
        if (!TimeZoneInfo.TryConvertIanaIdToWindowsId(timezoneId, out var timeZoneKey))
        {
            return TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(x => x.Id == timezoneId);
        }

        return TimeZoneInfo.FindSystemTimeZoneById(timeZoneKey);
    }

    public bool CompareTimeRange(TimeSpan timeOfday, string startTime, string endTime)
    {
        // FromTimeSpan throws if timeOfday is negative or a full day or more. ParseExact throws
        // FormatException when either string does not fit HH:mm.
        var currentTime = TimeOnly.FromTimeSpan(timeOfday);
        var startTimeTS = TimeOnly.ParseExact(startTime, "HH:mm");
        var endTimeTS = TimeOnly.ParseExact(endTime, "HH:mm");

        // Both ends are inclusive; a range wrapping midnight, such as 22:00 to 06:00, matches from
        // the start to midnight and from midnight to the end.
        if (startTimeTS > endTimeTS)
            return currentTime >= startTimeTS || currentTime <= endTimeTS;

        return currentTime >= startTimeTS && currentTime <= endTimeTS;
    }
}
