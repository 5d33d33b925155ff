namespace Syteto.Common.DTO.Tenant.AccessCondition;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.Integration;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO of an individual Access Condition for enforcement during Access Policy evaluation.
/// </summary>
[SwaggerSchema("DTO of an individual Access Condition for enforcement during Access Policy evaluation")]
[SwaggerTag("Access Condition")]
public class AccessConditionDTO : AccessEntityDTO, IValidatableObject
{
    /// <summary>
    /// ID of the Integration Entity used by this Access Condition.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    [SwaggerSchema("ID of the Integration Entity used by this Access Condition")]
    public Guid IntegrationID { get; set; }

    /// <summary>
    /// Integration Entity used by this Access Condition.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Integration Entity used by this Access Condition")]
    public IntegrationDTO? Integration { get; set; }

    /// <summary>
    /// True only when an integration ID other than Guid.Empty is set; excluded from JSON, so it
    /// exists for validation and server-side checks only.
    /// </summary>
    [JsonIgnore]
    [Required]
    public bool IsIntegrationSet => IntegrationID != Guid.Empty;

    /// <summary>
    /// Rules which are enforced by the Access Condition.
    /// </summary>
    [Required]
    [JsonPropertyName("conditions")]
    [SwaggerSchema("Rules which are enforced by the Access Condition")]
    public JsonObject? ConditionsJSON { get; set; }

    /// <summary>
    /// Excluded from JSON, so it is never read from or written to the request or response body.
    /// </summary>
    [JsonIgnore]
    public string? Result { get; set; }

    /// <summary>
    /// Access Policies associated with this Access Condition.
    /// </summary>
    [SwaggerSchema("Access Policies associated with this Access Condition")]
    public int AccessPolicyCount { get; set; }

    /// <summary>
    /// Drives the Last Seen range check in Validate; only the exact, case-sensitive values
    /// "CrowdStrike" and "WizIntegrationApi" trigger it.
    /// </summary>
    [JsonPropertyName("integrationType")]
    public string? IntegrationType { get; set; }

    /// <summary>
    /// Perform validation on the defined Access Conditions.
    /// </summary>
    /// <param name="validationContext"> Validation Context to use in validation. </param>
    /// <returns> Any validation results. </returns>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {

        // Determine if there is a LastSeenSecond value set
        if (ConditionsJSON != null && ConditionsJSON.TryGetPropertyValue("maxLastSeenSeconds", out JsonNode? lastSecondsElement))
        {
            // A missing key, a non-number, a fraction or a value beyond int range fails this test
            // and produces no error, so the range check is skipped.
            if (lastSecondsElement is JsonValue jsonValue && jsonValue.TryGetValue<int>(out int secondsSinceLastSeen))
            {
                // Make sure that any Access Conditions with a LastSeen value are within the range of 1 to 31449600 seconds (1 year)
                // 31449600 => 364 days * 24 hours * 60 minutes * 60 seconds
                if (IntegrationType == "CrowdStrike" ||
                    IntegrationType == "WizIntegrationApi")
                {
                    // Both ends are inclusive: 1 and 31449600 pass, 0 and 31449601 fail.
                    if (secondsSinceLastSeen < 1 || secondsSinceLastSeen > 31449600)
                    {
                        // The error is attached to ConditionsJSON so that model state reports it
                        // against the "conditions" field.
                        yield return new ValidationResult(
                            "Last Seen must be between 1 and 31449600 seconds.",
                            new[] { nameof(ConditionsJSON) });
                    }
                }
            }
        }
    }
}
