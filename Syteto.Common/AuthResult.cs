/*
 * Defines constant message strings for authentication outcomes: one success text and four texts
 * naming why sign-in failed.
 */
namespace Syteto.Common;

public static class AuthResult
{
    public const string WrongUserNameOrPassword = "Invalid username or password";
    public const string EmailNotVerified = "Email Not Verified";
    public const string InactiveUser = "User is inactivated";
    public const string Locked = "User locked out";
    public const string Success = "Success";
}
