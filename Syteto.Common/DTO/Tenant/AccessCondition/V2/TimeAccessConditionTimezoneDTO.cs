/*
 * Timezone choice with group and label text; the zone name uses the JSON key "timezone".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class TimeAccessConditionTimezoneDTO
{
    public string? Group { get; set; }
    public string? Label { get; set; }

    [JsonPropertyName("timezone")] public string? TimezoneName { get; set; }
}
