using Syteto.Common.Services.Interfaces;
using Microsoft.Extensions.Caching.Memory;
using System;

namespace Syteto.Common.Services;

public class MemoryCacheService: IMemoryCacheService
{
    private readonly IMemoryCache _memoryCache;

    public MemoryCacheService(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }
    
    /// <summary>
    /// Get the cached value for this key if it exists otherwise return null.
    /// </summary>
    /// <param name="key">
    /// Don't 'prefix' any Syteto specific stuff in here. Like using a ByoApp to separate Syteto's cached items from 3rd party
    /// code (ie us, EF in SAS). Its unnecessary. Syteto's cache key will only clash with something bad happening. So just
    /// let that bad thing manifest, fix Syteto's code.
    /// </param>
    /// <returns>The cached value which is an object or null</returns>
    public object GetCacheValue(string key)
    {
        // Returns null both when the key is absent and when null was stored under it.
        if (_memoryCache.TryGetValue(key, out var cachedValue))
        {
            return cachedValue!;
        }

        return null!;
    }

    public T GetCacheValue<T>(string key)
    {
        // Also false when the stored value is not of type T, so a type mismatch reads as a miss
        // and returns default.
        if (_memoryCache.TryGetValue(key, out T? cachedResponse))
        {
            return cachedResponse!;
        }

        return default!;
    }

    public bool TryGetCacheValue<T> (string key, out T cachedResponse)
    {
        return _memoryCache.TryGetValue(key, out cachedResponse);
    }
     

    public void SetCache(string key, object value)
    {
        // No expiration; the entry lives until removed or evicted by the cache.
        _memoryCache.Set(key, value);
    }

    public void SetCache(string key, object value, int expirationInMinutes)
    {
        // Absolute expiration relative to now, e.g. 60 gives one hour regardless of access.
        _memoryCache.Set(key, value, TimeSpan.FromMinutes(expirationInMinutes));
    }

    public void Remove(string key)
    {
        _memoryCache.Remove(key);
    }
}
