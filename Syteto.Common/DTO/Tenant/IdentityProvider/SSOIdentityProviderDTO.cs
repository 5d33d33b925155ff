/*
 * Defines the settings shared by the SAML and OIDC identity provider types. A custom polymorphic
 * converter reads the type field to choose the subtype: SAMLv2 selects the SAML type and OIDCv1
 * the OIDC type. Swagger documents the same mapping. Validate throws in this base, so each
 * concrete subtype overrides it with its own rules.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerTag("SSO Identity Provider")]
[SwaggerSchema("Individual SSO Identity Provider")]
[SwaggerDiscriminator("type")]
[SwaggerSubType(typeof(SamlIdentityProviderDTO), DiscriminatorValue = "SAMLv2")]
[SwaggerSubType(typeof(OidcIdentityProviderDTO), DiscriminatorValue = "OIDCv1")]
[JsonConverter(typeof(SSOIdentityProviderDTOPolymorphicConverter))]
public class SSOIdentityProviderDTO : EntityDTO, IValidatableObject
{
    [Required]
    [SwaggerSchema("Type of the remote SSO Identity Provider (e.g. SAMLv2 (default) or OIDCv1)")]
    [JsonPropertyName("type")]
    public virtual string Type { get; set; } = "SAMLv2";

    [SwaggerSchema("Collection of mappings of SAML attributes to Syteto roles")]
    public List<SsoStatementRoleMappingDTO> SsoStatementRoleMappings { get; set; } = new List<SsoStatementRoleMappingDTO>();

    [SwaggerSchema("Whether user access via this Identity Provider is enabled")]
    public bool UserAccessEnabled {get;set;}
    [SwaggerSchema("User access token lifetime in seconds (sliding inactivity lifetime)")]
    public int? UserAccessTokenLifetime {get;set;}
    [SwaggerSchema("User access absolute lifetime in seconds (maximum session duration)")]
    public int? UserAccessAbsoluteLifetime { get; set; }

    [SwaggerSchema("Whether UserInfo group lookup is enabled for this identity provider")]
    [JsonPropertyName("enableUserinfoGroupLookup")]
    public bool EnableUserinfoGroupLookup { get; set; }

    [SwaggerSchema("Claim attribute name for extracting group memberships")]
    [JsonPropertyName("groupClaimAttribute")]
    public string GroupClaimAttribute { get; set; } = "groups";

    /// <summary>
    /// Only 5 to 1440 minutes pass validation, and the default of 15 lies inside that range.
    /// </summary>
    [SwaggerSchema("Group cache TTL in minutes")]
    [JsonPropertyName("groupCacheTtlMinutes")]
    [Range(5, 1440, ErrorMessage = "Group cache TTL must be between 5 and 1440 minutes (24 hours)")]
    public int GroupCacheTtlMinutes { get; set; } = 15;

    /// <summary>
    /// Validating an instance of this base type fails with an exception rather than returning
    /// results.
    /// </summary>
    public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        throw new NotImplementedException("This method should be implemented in derived classes.");
    }
}
