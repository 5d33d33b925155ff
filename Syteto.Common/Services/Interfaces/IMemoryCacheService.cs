/*
 * In-memory key-value cache contract: values can be read raw, typed or in try style, set with or
 * without a minute-based expiry, and removed.
 */
namespace Syteto.Common.Services.Interfaces
{
    public interface IMemoryCacheService
    {
        object GetCacheValue(string key);
        T GetCacheValue<T>(string key);
        bool TryGetCacheValue<T>(string key, out T cachedResponse);
        void SetCache(string key, object value);
        void SetCache(string key, object value, int expirationInMinutes);
        void Remove(string key);
    }
}
