using System;
using Syteto.Common.Crypto.Interfaces;
using Syteto.Common.Services.Interfaces;
using Microsoft.Extensions.Caching.Memory;

namespace Syteto.Common.Crypto;

// A cache to store key (KCK) data.
// The cache includes a second, secondary cache that is used to map key labels
// to key IDS.
public class KmsCache : IKmsCache
{
    private readonly MemoryCache _keyDataCache;
    private readonly IMemoryCacheService _keyIdCache;

    private bool disposedValue;

    /// <summary>
    /// Key data lives in a private MemoryCache that this class owns and disposes. The injected
    /// label map is not disposed here.
    /// </summary>
    public KmsCache(IMemoryCacheService keyIdCache)
    {
        _keyDataCache = new MemoryCache(new MemoryCacheOptions());
        _keyIdCache = keyIdCache;
    }

    public void AddKey(string? keyLabel, string keyId,CryptoKey data, TimeSpan expiresIn)
    {
        // Map the keyLabel to the keyId
        if (!string.IsNullOrEmpty(keyLabel))
        {
            _keyIdCache.SetCache(keyLabel, keyId);
        }

        // Re-adding a label overwrites its mapping. If the label entry outlives this key data,
        // GetKeyByLabel returns null.
        _keyDataCache.Set(keyId, data, expiresIn);
    }

    public CryptoKey? GetKeyByKeyId(string keyId) => _keyDataCache.Get<CryptoKey>(keyId);

    public CryptoKey? GetKeyByLabel(string keyLabel)
    {
        string? keyId = _keyIdCache.GetCacheValue<string>(keyLabel);
        if (string.IsNullOrEmpty(keyId))
        {
            return null;
        }

        return _keyDataCache.Get<CryptoKey>(keyId);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                _keyDataCache.Dispose();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
