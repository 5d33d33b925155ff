/*
 * Audit outcomes numbered from 1, so zero matches no member.
 */
namespace Syteto.Common;

public enum AuditResult
{
    Success = 1,
    Failure = 2
}
