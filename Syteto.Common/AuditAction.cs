/*
 * Audit actions numbered from 1, so zero matches no member.
 */
namespace Syteto.Common;

public enum AuditAction
{
    Created = 1,
    Updated = 2,
    Deleted = 3
}
