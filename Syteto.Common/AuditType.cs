/*
 * Audit types numbered from 1, so zero matches no member.
 */
namespace Syteto.Common;

public enum AuditType
{
    System = 1,
    User = 2,
    Role = 3
}
