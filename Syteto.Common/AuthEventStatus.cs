/*
 * Authorized is 1, and Unauthorized takes 2 implicitly.
 */
namespace Syteto.Common;

public enum AuthEventStatus
{
    Authorized = 1,
    Unauthorized
}
