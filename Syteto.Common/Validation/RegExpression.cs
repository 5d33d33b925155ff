/*
 * Names validation patterns with explicit numbers 0 to 16, so each member keeps its value if
 * members are reordered.
 */
namespace Syteto.Common.Validation;

public enum RegExpression
{
    PureAlphanumeric = 0,
    ExtendedAlphaNumeric = 1,
    PhoneNumber = 2,
    Email = 3,
    Alphanumeric = 4,
    StringOrUri = 5,
    Host = 6,
    ExtendedAlphaNumericForNameAndDescription = 7,
    WildcardHost = 8,
    SafeWildcardHost = 9,
    Endpoint = 10,
    CustomClaimKey = 11,
    AppProtocol = 12,
    Base64 = 13,
    SpiffeSubject = 14,
    UrlPath = 15,
    SecureUrl = 16,
}
