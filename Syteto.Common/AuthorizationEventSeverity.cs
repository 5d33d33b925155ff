/*
 * Numbered implicitly from Error at 1 to Info at 4, most severe first.
 */
namespace Syteto.Common;

public enum AuthorizationEventSeverity
{
    Error = 1,
    Alert,
    Warn,
    Info
}
