/*
 * Numbered implicitly from Info at 1, so Warning is 2 and Error is 3.
 */
namespace Syteto.Common;

public enum AuthEventSeverity
{
    Info = 1,
    Warning,
    Error
}
