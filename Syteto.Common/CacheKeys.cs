/*
 * Names and prefixes for cache entries. lockedoutNotifiedUsers is a format string with two
 * placeholders, {0} and {1}, joined by the literal UserLockedoutNotified segment.
 */
namespace Syteto.Common;

public static class CacheKeys
{
    public const string Countries = "countries";
    public const string OidcDiscoveryPrefix = "OidcDiscoveryForUrl";

    public const string EdgeVersionLinux = "edgeVersionLinux";

    public const string EdgeVersionWindows = "edgeVersionWindows";

    public const string ClientIdentifiers = "clientIdentifiers";
    public const string McpServerDiscoveryCachePrefix = "McpServerDiscoveryUrl";

    public const string lockedoutNotifiedUsers = "{0}::UserLockedoutNotified::{1}";
}
