/*
 * Audit severities rising from Info at 1 to Alert at 3.
 */
namespace Syteto.Common;

public enum AuditSeverity
{
    Info = 1,
    Warn = 2,
    Alert = 3
}
