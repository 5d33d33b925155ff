/*
 * Sortable audit log fields. Each Description holds a dotted field path, such as
 * log.actor.displayName for ActorDisplayName.
 */
using System.ComponentModel;
namespace Syteto.Common;

public enum AuditLogOrderBy
{
    [Description("log.createdAt")] CreatedAt = 0,

    [Description("log.category")] Category = 1,

    [Description("log.actor.displayName")] ActorDisplayName = 2,

    [Description("log.activity")] Activity = 3,

    [Description("log.target")] Target = 4,

    [Description("log.outcome.result")] OutcomeResult = 5,

    [Description("log.severity")] Severity = 6
}
