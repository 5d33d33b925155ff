/*
 * Name/value setting pair; ModifiedAt is excluded from JSON, so clients neither see nor set it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant;

public class SettingDTO
{
    [Required]
    public string Name { get; set; }

    [Required]
    public string Value { get; set; }

    [JsonIgnore]
    public DateTime ModifiedAt { get; set; }
}
