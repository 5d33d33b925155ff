/*
 * Covers every JwksFetchErrorKind failure plus UrlMalformed and RateLimited, with Success (0)
 * where that enum has None.
 */
namespace Syteto.Common.Services
{
    public enum JwksRetrievalStatus
    {
        Success,
        HttpRequestFailed,
        DiscoveryFailed,
        JwksUriMissing,
        DeserializationFailed,
        UrlMalformed,
        RateLimited
    }
}
