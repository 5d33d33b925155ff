/*
 * JWKS fetch error kinds internal to the assembly, where None is 0 and the default.
 */
namespace Syteto.Common.Utils
{
    internal enum JwksFetchErrorKind
    {
        None,
        DiscoveryFailed,
        JwksUriMissing,
        HttpRequestFailed,
        DeserializationFailed
    }
}
