namespace Syteto.Common.DTO.Tenant.Audit;

using Syteto.Strings;
using Swashbuckle.AspNetCore.Annotations;

/// <summary>
/// DTO for the Outcome of an individual Syteto Audit Log.
/// </summary>
[SwaggerSchema("DTO for the Outcome of an individual Syteto Audit Log")]
[SwaggerTag("Audit Log")]
public class AuditOutcomeDTO
{
    /// <summary>
    /// Reason for the outcome of this Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Reason for the outcome of this Syteto Audit Log")]
    public string? Reason { get; set; }

    /// <summary>
    /// Outcome of the action associated with this Syteto Audit Log.
    /// </summary>
    [SwaggerSchema("Outcome of the action associated with this Syteto Audit Log")]
    public string? Result { get; set; }
}
