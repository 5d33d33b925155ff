/*
 * Exposes a key's identifier, as raw bytes or as Base64 text, and its encrypted key bytes.
 */
namespace Syteto.Common.Crypto
{
    public interface IKeyData
    {
        byte[] GetKeyId();
        string GetKeyIdAsBase64String();
        byte[] GetEncryptedKey();
    }
}
