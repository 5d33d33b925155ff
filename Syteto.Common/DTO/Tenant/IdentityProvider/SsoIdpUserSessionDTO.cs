using Swashbuckle.AspNetCore.Annotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

/// <summary>
/// DTO for SSO Identity Provider User Session details
/// </summary>
[SwaggerSchema("SSO Identity Provider User Session")]
public class SsoIdpUserSessionDTO
{
    /// <summary>
    /// Grant key that identifies the session
    /// </summary>
    [SwaggerSchema("Grant key identifying the session")]
    [JsonPropertyName("key")]
    public string Key { get; set; } = string.Empty;

    /// <summary>
    /// User subject identifier
    /// </summary>
    [SwaggerSchema("User email or subject identifier")]
    [JsonPropertyName("subjectId")]
    public string SubjectId { get; set; } = string.Empty;

    /// <summary>
    /// User email or IDP user ID
    /// </summary>
    [SwaggerSchema("User email extracted from idp_user_id claim")]
    [JsonPropertyName("userEmail")]
    public string UserEmail { get; set; } = string.Empty;

    /// <summary>
    /// Client workload identifier
    /// </summary>
    [SwaggerSchema("Client workload ID extracted from client_workload_id claim")]
    [JsonPropertyName("clientWorkloadId")]
    public string ClientWorkloadId { get; set; } = string.Empty;

    /// <summary>
    /// Client workload name
    /// </summary>
    [SwaggerSchema("Client workload name associated with the session")]
    [JsonPropertyName("clientWorkloadName")]
    public string ClientWorkloadName { get; set; } = string.Empty;

    /// <summary>
    /// Session status (e.g., "Active", "Revoked")
    /// </summary>
    [SwaggerSchema("Session status (Active or Revoked)")]
    [JsonPropertyName("status")]
    public string Status { get; set; } = string.Empty;

    /// <summary>
    /// Session creation time
    /// </summary>
    [SwaggerSchema("Session creation timestamp")]
    [JsonPropertyName("creationTime")]
    public DateTime CreationTime { get; set; }

    /// <summary>
    /// Session expiration time
    /// </summary>
    [SwaggerSchema("Session expiration timestamp")]
    [JsonPropertyName("expiration")]
    public DateTime? Expiration { get; set; }

    /// <summary>
    /// Formatted lifetime string
    /// </summary>
    [SwaggerSchema("Human readable session lifetime")]
    [JsonPropertyName("lifetimeFormatted")]
    public string LifetimeFormatted { get; set; }
}
