/*
 * Caches CryptoKey objects with an expiry, and each key is stored under both a label and an id for
 * lookup by either.
 */
namespace Syteto.Common.Crypto.Interfaces
{
    public interface IKmsCache
    {
        void AddKey(string keyLabel, string keyId, CryptoKey data, TimeSpan expiresIn);
        CryptoKey GetKeyByKeyId(string keyId);
        CryptoKey GetKeyByLabel(string keyLabel);
    }
}
