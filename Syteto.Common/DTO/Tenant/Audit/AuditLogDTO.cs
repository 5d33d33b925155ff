namespace Syteto.Common.DTO.Tenant.Audit;

using System;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.EventEntities;
using Syteto.Strings;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO for an individual Syteto Audit Log.
/// </summary>
[SwaggerSchema("DTO for an individual Syteto Audit Log")]
[SwaggerTag("Audit Log")]
public class AuditLogDTO
{
    /// <summary>
    /// ID of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("ID of an Syteto Audit Log")]
    public Guid ExternalId { get; set; }

    /// <summary>
    /// Category of an Syteto Audit Log (e.g. Users, AccessPolicies, Workloads, etc.).
    /// </summary>
    [SwaggerSchema("Category of an Syteto Audit Log (e.g. Users, AccessPolicies, Workloads, etc.)")]
    public string? Category { get; set; }

    /// <summary>
    /// Actor DTO of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Actor DTO of an Syteto Audit Log")]
    public AuditActorDTO? Actor { get; set; }

    /// <summary>
    /// Activity of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Activity of an Syteto Audit Log")]
    public string? Activity { get; set; }

    /// <summary>
    /// Target of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Target of an Syteto Audit Log")]
    public string? Target { get; set; }

    /// <summary>
    /// Remote Client DTO of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Remote Client DTO of an Syteto Audit Log")]
    public AuditClientDTO? Client { get; set; }

    /// <summary>
    /// Outcome DTO of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Outcome DTO of an Syteto Audit Log")]
    public AuditOutcomeDTO? Outcome { get; set; }

    /// <summary>
    /// Attestation Result DTO for an AgentController of an Syteto Audit Log.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Attestation Result DTO for an AgentController of an Syteto Audit Log")]
    public EventResultDTO? TrustProvider { get; set; }

    /// <summary>
    /// Severity of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Severity of an Syteto Audit Log")]
    public string? Severity { get; set; }

    /// <summary>
    /// Resource Set ID of an Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Resource Set ID of an Syteto Audit Log")]
    public Guid ResourceSetId { get; set; } = Constants.DefaultResourceSet;

    /// <summary>
    /// Timestamp of when this Syteto Audit Log was created.
    /// </summary>
    [SwaggerSchema("Timestamp of when this Syteto Audit Log was created")]
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
