namespace Syteto.Common.DTO.Tenant.Audit;

using System;
using System.Text.Json.Serialization;
using Syteto.Strings;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO for the Actor details of an Syteto Audit Log.
/// </summary>
[SwaggerSchema("DTO for the Actor details of an Syteto Audit Log")]
[SwaggerTag("Audit Log")]
public class AuditActorDTO
{
    /// <summary>
    /// The type of Audit Log actor (e.g. User, System, or Role).
    /// </summary>
    [SwaggerSchema("The type of Audit Log actor (e.g. User, System, or Role)")]
    public string? Type { get; set; }

    /// <summary>
    /// Fully qualified Audit Log Actor name.
    /// </summary>
    [SwaggerSchema("Fully qualified Audit Log Actor name")]
    public string? DisplayName { get; set; }

    /// <summary>
    /// User name of the user who initiated the action.
    /// </summary>
    public string? UserName { get; set; }

    /// <summary>
    /// Email address of the user who initiated the action.
    /// </summary>
    public string? Email { get; set; }

    /// <summary>
    /// Credential Provider ID that was used to generate the Role-based Access Token for this Audit Log action.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Credential Provider ID that was used to generate the Role-based Access Token for this Audit Log action")]
    public string? CredentialProviderId { get; set; }

    /// <summary>
    /// Access Policy ID that was used to generate the Role-based Access Token for this Audit Log action.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Access Policy ID that was used to generate the Role-based Access Token for this Audit Log action")]
    public string? AccessPolicyId { get; set; }
}
