/*
 * Describes an access condition whose concrete kind is picked from the integrationType string,
 * which both a custom JSON converter and the Swagger discriminator use to choose a subtype. Fields
 * are grouped by condition kind: a last-seen limit for CrowdStrike and Wiz, and an unserialized
 * result string for GeoIP and Time. Validation checks only the last-seen range, and only for the
 * two integration kinds that use it.
 */
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Common.Json.Converters;
using Syteto.Common.DTO.Tenant.AccessCondition.V2;
using Syteto.Common.DTO.Tenant;
using Syteto.Common.DTO.Tenant.Integration;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Policy.AccessCondition.V2;

/// <summary>
/// The discriminator values listed here match the literals Validate compares IntegrationType
/// against, so the two lists must be kept in step.
/// </summary>
[JsonConverter(typeof(AccessConditionDTOPolymorphicConverter))]
    [SwaggerDiscriminator("integrationType")]
    [SwaggerSubType(typeof(CrowdStrikeAccessConditionDTO), DiscriminatorValue = "CrowdStrike")]
    [SwaggerSubType(typeof(WizAccessConditionDTO), DiscriminatorValue = "WizIntegrationApi")]
    [SwaggerSubType(typeof(GeoIPAccessConditionDTO), DiscriminatorValue = "SytetoGeoIPCondition")]
    [SwaggerSubType(typeof(TimeAccessConditionDTO), DiscriminatorValue = "SytetoTimeCondition")]
public class AccessConditionV2DTO : AccessEntityDTO, IValidatableObject
    {
        #region Integration
        
        [SwaggerSchema("ID of the Integration Entity used by this Access Condition")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
        public Guid IntegrationID { get; set; }
        
        [SwaggerSchema("Integration Entity used by this Access Condition")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public IntegrationDTO? Integration { get; set; }

        /// <summary>
        /// True once a non-empty integration ID has been set; it is never written to JSON.
        /// </summary>
        [JsonIgnore]
        [Required]
        public bool IsIntegrationSet => IntegrationID != Guid.Empty;

        #endregion Integration

        #region [CrowdStrike / Wiz] conditionType

        public int MaxLastSeenSeconds { get; set; }

        #endregion [CrowdStrike / Wiz] conditionType
        
        #region [GeoIP / Time] conditionType
        
        [JsonIgnore]public string? Result { get; set; }
        
        #endregion [GeoIP / Time] conditionType
        
        [SwaggerSchema("Access Policies associated with this Access Condition")]
        public int AccessPolicyCount { get; set; }

        [JsonPropertyName("integrationType")]
        public string IntegrationType { get; set; }

        public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (IntegrationType == "CrowdStrike" || IntegrationType == "WizIntegrationApi")
            {
                // 31449600 seconds is 364 days (52 weeks); zero or a negative value is rejected,
                // so 1 is the smallest accepted limit.
                if (MaxLastSeenSeconds < 1 || MaxLastSeenSeconds > 31449600)
                {
                    yield return new ValidationResult("Last Seen must be between 1 and 31449600 seconds.", new[] { nameof(MaxLastSeenSeconds) });
                }
            }
        }

    }
