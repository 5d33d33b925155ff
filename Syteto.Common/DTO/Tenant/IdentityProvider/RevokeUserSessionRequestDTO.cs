using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

/// <summary>
/// Request payload to revoke a specific user SSO session
/// </summary>
[SwaggerSchema("Request payload to revoke SSO Identity Provider user sessions")]
public class RevokeUserSessionRequestDTO
{
    /// <summary>
    /// Grant key for the specific Syteto session to revoke
    /// </summary>
    [SwaggerSchema("Grant key for revoking a single specific session")]
    [JsonPropertyName("grantKey")]
    public string GrantKey { get; set; }

    /// <summary>
    /// Idp user Id for identifying the Syteto sessions to revoke
    /// </summary>
    [SwaggerSchema("IdP user identifier (user email) for revoking all sessions for a user")]
    [JsonPropertyName("idpUserId")]
    public string IdpUserId { get; set; }

    /// <summary>
    /// Optional client workload ID to filter sessions when revoking all sessions
    /// </summary>
    [SwaggerSchema("Optional client workload ID or name filter when revoking filtered sessions")]
    [JsonPropertyName("clientWorkloadId")]
    public string ClientWorkloadId { get; set; }

    /// <summary>
    /// Optional flag to revoke all active sessions for the identity provider
    /// </summary>
    [SwaggerSchema("Optional flag to revoke all active sessions for the identity provider")]
    [JsonPropertyName("revokeAll")]
    public bool? RevokeAll { get; set; }
}
