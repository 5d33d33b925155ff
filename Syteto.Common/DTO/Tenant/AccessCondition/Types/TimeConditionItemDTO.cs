/*
 * One schedule entry: a weekday object plus start and end times kept as strings, under camelCase
 * JSON keys.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.AccessCondition.V2;

namespace Syteto.Common.DTO.Tenant.AccessCondition.Types;

public class TimeConditionItemDTO
{
    [JsonPropertyName("weekDay")] public WeekDayDTO WeekDay { get; set; } = null!;

    [JsonPropertyName("startTime")] public string StartTime { get; set; }

    [JsonPropertyName("endTime")] public string EndTime { get; set; }
}
