/*
 * Time zone service that lists system zones as DTOs, resolves a zone by id, and tests a time of
 * day against a start and end given as text.
 */
using Syteto.Common.DTO.Tenant.AccessCondition.Types;

namespace Syteto.Common.Services.Interfaces
{
    public interface IDateTimeService
    {
        List<TimeZoneDTO> GetSystemTimeZones();
        TimeZoneInfo GetValidTimeZoneInfo(string timezoneId);
        bool CompareTimeRange(TimeSpan timeOfday, string startTime, string endTime);
    }
}
