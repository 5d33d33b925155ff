/*
 * Models third-party integrations that feed access conditions. When JSON is read, a custom
 * converter uses the integrationType discriminator to choose the concrete subtype, and Swagger
 * documents the same mapping. The time, GeoIP and Wiz subtypes set IntegrationType in their
 * constructors, so the discriminator is filled whenever they are created or serialized.
 * OAuthIntegrationDTO is abstract and adds client-credential fields, which WizIntegrationDTO
 * inherits.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converter;
using Syteto.Common.Validation;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Integration.V2;

[SwaggerSchema("Integration details for 3rd party data used by Access Conditions")]
[ModelBinder(Name = "Integration")]
[JsonConverter(typeof(IntegrationDTOPolymorphicConverter))]
[SwaggerDiscriminator("integrationType")]
[SwaggerSubType(typeof(CrowdStrikeIntegrationDTO), DiscriminatorValue = "CrowdStrike")]
[SwaggerSubType(typeof(WizIntegrationDTO), DiscriminatorValue = "WizIntegrationApi")]
[SwaggerSubType(typeof(GeoIPIntegrationDTO), DiscriminatorValue = "SytetoGeoIPCondition")]
[SwaggerSubType(typeof(TimeIntegrationDTO), DiscriminatorValue = "SytetoTimeCondition")]
[IntegrationDTOValidation]
[SwaggerTag("Integration")]
public class IntegrationV2DTO : AccessEntityDTO
{
    [Required]
    public string Type { get; set; }
    /// <summary>
    /// The sync interval must be 300 to 3600 seconds, that is five minutes to one hour.
    /// </summary>
    [Required]
    [Range(300, 3600)]
    public int SyncFrequencySeconds { get; set; }
    public DateTime? LastSync { get; set; }
    public string LastSyncStatus { get; set; }
    [Required]
    public string Endpoint { get; set; }
    public int AccessConditionsCount { get; set; }

    /// <summary>
    /// Unlike Type, this value is the discriminator matched against the subtype mapping.
    /// </summary>
    [JsonPropertyName("integrationType")]
    public string IntegrationType { get; set; }
}

public class TimeIntegrationDTO : IntegrationV2DTO
{
    public TimeIntegrationDTO()
    {
        IntegrationType = "SytetoTimeCondition";
    }
}

public class GeoIPIntegrationDTO : IntegrationV2DTO
{
    public GeoIPIntegrationDTO()
    {
        IntegrationType = "SytetoGeoIPCondition";
    }
}

public abstract class OAuthIntegrationDTO : IntegrationV2DTO
{
    public string ClientId { get; set; }
    public string TokenUrl { get; set; }
    /// <summary>
    /// Flags the secret as password text, so tools that honour the attribute can mask it.
    /// </summary>
    [PasswordPropertyText(true)]
    public string ClientSecret { get; set; }
}

public class WizIntegrationDTO : OAuthIntegrationDTO
{
    public WizIntegrationDTO()
    {
        IntegrationType = "WizIntegrationApi";
    }

    public string Audience { get; set; }
}
