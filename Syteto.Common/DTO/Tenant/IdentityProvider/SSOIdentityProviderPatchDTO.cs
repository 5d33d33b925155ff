/*
 * Carries partial updates to an SSO provider's group-lookup settings. Each field is nullable, so
 * an omitted value stays distinct from a value that is set.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerTag("SSO Identity Provider")]
[SwaggerSchema("Patch request for an individual SSO Identity Provider")]
public class SSOIdentityProviderPatchDTO : EntityPatchDTO
{
    [SwaggerSchema("Whether UserInfo group lookup is enabled for this identity provider")]
    [JsonPropertyName("enableUserinfoGroupLookup")]
    public bool? EnableUserinfoGroupLookup { get; set; }

    [SwaggerSchema("Claim attribute name for extracting group memberships")]
    [JsonPropertyName("groupClaimAttribute")]
    public string GroupClaimAttribute { get; set; }

    /// <summary>
    /// Range validation passes a null value, so the 5 to 1440 limit applies only when a TTL is
    /// sent.
    /// </summary>
    [SwaggerSchema("Group cache TTL in minutes")]
    [JsonPropertyName("groupCacheTtlMinutes")]
    [Range(5, 1440, ErrorMessage = "Group cache TTL must be between 5 and 1440 minutes (24 hours)")]
    public int? GroupCacheTtlMinutes { get; set; }
}
