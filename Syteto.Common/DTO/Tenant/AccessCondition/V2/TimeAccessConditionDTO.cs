/*
 * Schedule-based access condition; the constructor sets its type string, and validation checks the
 * time order of each schedule entry.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class TimeAccessConditionDTO : AccessConditionV2DTO
{
    public TimeAccessConditionDTO() => IntegrationType = "SytetoTimeCondition";

    [JsonPropertyName("schedule")] public ICollection<TimeAccessConditionScheduleDTO> Schedules { get; set; } = null!;

    public TimeAccessConditionTimezoneDTO Timezone { get; set; } = null!;

    /// <summary>
    /// Schedules must be set before validation, since it is enumerated directly; one error is
    /// yielded per entry whose start is not before its end, equal times included, and the base
    /// last-seen check is not run.
    /// </summary>
    public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        foreach (var schedule in Schedules)
            if (schedule.StartTime >= schedule.EndTime)
                yield return new ValidationResult("End time must be greater than the start value",
                    new[] { nameof(schedule.EndTime) });
    }
}
