/*
 * Time condition with a JSON "timezone" object and a "schedule" list of weekday time ranges.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.AccessCondition.Types;

public class TimeConditionDTO
{
    [JsonPropertyName("timezone")] public TimeZoneDTO TimeZone { get; set; } = null!;

    [JsonPropertyName("schedule")] public List<TimeConditionItemDTO> Schedule { get; set; } = null!;
}
