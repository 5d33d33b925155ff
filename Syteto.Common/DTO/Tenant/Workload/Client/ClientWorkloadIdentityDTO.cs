/*
 * Holds one client workload identifier as a type, a value and an optional key, named in lowercase
 * in JSON.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Workload.Client;

public class ClientWorkloadIdentityDTO
{
    [JsonPropertyName("type")]
    [MaxLength(255)]
    public string Type { get; set; }

    [JsonPropertyName("value")]
    [ClientIdentityValidation]
    [Required(ErrorMessage = "The Client Workload Identifier Value field is required.", AllowEmptyStrings = false)]
    public string Value { get; set; }

    [JsonPropertyName("key")]
    [ClientIdentityKeyValidation]
    [MaxLength(255)]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string Key { get; set; }
}
