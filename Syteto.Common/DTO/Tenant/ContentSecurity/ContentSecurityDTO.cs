/*
 * Base content security entity, read and written through ContentSecurityDTOPolymorphicConverter.
 * In Swagger, its type field acts as the discriminator, mapping CrowdStrikeAIDR and
 * McpToolAccessControl to their subclasses.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;
using Syteto.Common.Json.Converters;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.ContentSecurity;

[SwaggerSchema("Individual Content Security")]
[SwaggerTag("Content Security")]
[SwaggerDiscriminator("type")]
[SwaggerSubType(typeof(CrowdStrikeAIDRContentSecurityDTO), DiscriminatorValue = "CrowdStrikeAIDR")]
[SwaggerSubType(typeof(McpToolAccessControlContentSecurityDTO), DiscriminatorValue = "McpToolAccessControl")]
[JsonConverter(typeof(ContentSecurityDTOPolymorphicConverter))]
public class ContentSecurityDTO : AccessEntityDTO
{
    [SwaggerSchema("Content Security Type")]
    [Required]
    public string Type { get; set; } = "CrowdStrikeAIDR";

    [SwaggerSchema("Access Policies associated with this Content Security")]
    public int AccessPolicyCount { get; set; }

}
