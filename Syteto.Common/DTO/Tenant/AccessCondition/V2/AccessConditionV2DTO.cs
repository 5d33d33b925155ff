/*
 * Base access condition shape shared by the integration-specific subtypes; the Swagger
 * discriminator keys on integrationType, which each subtype constructor sets, for example
 * "SytetoTimeCondition" for the time condition. Validation only range-checks the last-seen window,
 * and only for the two integration-backed types.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.Integration.V2;
using Syteto.Common.Json.Converters;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

[JsonConverter(typeof(AccessConditionDTOPolymorphicConverter))]
[SwaggerDiscriminator("integrationType")]
[SwaggerSubType(typeof(CrowdStrikeAccessConditionDTO), DiscriminatorValue = "CrowdStrike")]
[SwaggerSubType(typeof(WizAccessConditionDTO), DiscriminatorValue = "WizIntegrationApi")]
[SwaggerSubType(typeof(GeoIPAccessConditionDTO), DiscriminatorValue = "SytetoGeoIPCondition")]
[SwaggerSubType(typeof(TimeAccessConditionDTO), DiscriminatorValue = "SytetoTimeCondition")]
public class AccessConditionV2DTO : AccessEntityDTO, IValidatableObject
{
    /// <summary>
    /// Omitted from JSON output while it is Guid.Empty, the unset value.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    [SwaggerSchema("ID of the Integration Entity used by this Access Condition")]
    public Guid IntegrationID { get; set; } = Guid.Empty;

    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Integration Entity used by this Access Condition")]
    public IntegrationV2DTO? Integration { get; set; } = null;
    
    /// <summary>
    /// Computed from IntegrationID and never serialized.
    /// </summary>
    [JsonIgnore]
    [Required]
    public bool IsIntegrationSet => IntegrationID != Guid.Empty;

    public int MaxLastSeenSeconds { get; set; }

    /// <summary>
    /// Excluded from JSON in both directions.
    /// </summary>
    [JsonIgnore]
    public string? Result { get; set; }
    
    [SwaggerSchema("Access Policies associated with this Access Condition")]
    public int AccessPolicyCount { get; set; }
    
    [JsonPropertyName("integrationType")]
    public string? IntegrationType { get; set; } = null;

    /// <summary>
    /// Yields lazily: for the two integration type strings tested below, a value outside 1 to
    /// 31449600 inclusive, such as 0, gives one error on MaxLastSeenSeconds; any other type yields
    /// nothing, whatever the value.
    /// </summary>
    public virtual IEnumerable<ValidationResult> Validate(
        ValidationContext validationContext)
    {
        if (IntegrationType == "CrowdStrike" || IntegrationType == "WizIntegrationApi")
        {
            if (MaxLastSeenSeconds < 1 || MaxLastSeenSeconds > 31449600)
            {
                yield return new ValidationResult(
                    "Last Seen must be between 1 and 31449600 seconds.",
                    new[] { nameof(MaxLastSeenSeconds) });
            }
        }
    }
    
}
