using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Syteto.Common.Crypto;

public class CryptoServiceException : Exception
{
    public CryptoServiceException()
    {
    }

    public CryptoServiceException(string message) : base(message)
    {
    }

    public CryptoServiceException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

public static class CryptoUtils
{
    public const int DefaultAesKeySize = 256;
    public const int DefaultRsaKeySize = 2048;

    /// <summary>
    /// Perform AES GCM encryption on the given data.
    /// </summary>
    /// <param name="key">AES GCM key to use.</param>
    /// <param name="data">Data to be encrypted.</param>
    /// <returns>encrypted data</returns>
    /// <exception cref="CryptoServiceException">Thrown if the key is invalid.</exception>
    /// <exception cref="ArgumentNullException">Thrown if the data is null or empty.</exception>
    public static byte[] AesGcm256Encrypt(byte[]? key, byte[]? data)
    {
        // only 256 bit keys are supported
        if (key == null || key.Length != 256 / 8)
        {
            throw new CryptoServiceException("Unable to perform AES encryption. Invalid key.");
        }

        // Empty input is refused here because PackagedCipherText rejects a zero-length ciphertext
        // anyway.
        if (data == null || data.Length == 0)
        {
            throw new ArgumentNullException(nameof(data));
        }

        using var aesGcm = new AesGcm(key, AesGcm256CipherText.AuthTagLength);

        // A fresh random 12-byte nonce on every call; GCM must never reuse a nonce with the same
        // key.
        byte[] iv = RandomNumberGenerator.GetBytes(AesGcm256CipherText.IVLength);
        // Encrypt writes the computed tag into this buffer.
        byte[] authTag = RandomNumberGenerator.GetBytes(AesGcm256CipherText.AuthTagLength);
        var cipherText = new byte[data.Length];

        aesGcm.Encrypt(nonce: iv, plaintext: data, ciphertext: cipherText,
            tag: authTag);
        // The key id is derived from the key itself, so decryption can report a mismatched key.
        var key1 = new SymmetricKeyData(keyPlainText: key)!;

        // Output layout is version, algorithm, 32-byte key id, 4-byte length, ciphertext, IV, tag.
        // For example, 10 plaintext bytes give 1+1+32+4+10+12+16 = 76 bytes.
        return PackagedCipherText.Serialize(new AesGcm256CipherText(
            keyId: key1.GetKeyId(),
            cipherText: cipherText,
            iv: iv,
            authTag: authTag));
    }

    /// <summary>
    /// Perform AES GCM decryption on the given data.
    /// </summary>
    /// <param name="key">AES GCM key to use.</param>
    /// <param name="data">data to be decrypted.</param>
    /// <returns>decrypted data.</returns>
    /// <exception cref="CryptoServiceException">Thrown if the key is invalid or there is a key mismatch.</exception>
    /// <exception cref="ArgumentNullException">Thrown if the data is null or empty.</exception>
    public static byte[] AesGcm256Decrypt(byte[]? key, byte[]? data)
    {
        // only 256 bit keys are supported
        if (key == null || key.Length != 256 / 8)
        {
            throw new CryptoServiceException("Unable to perform AES decryption. Invalid key.");
        }

        if (data == null || data.Length == 0)
        {
            throw new ArgumentNullException(nameof(data));
        }

        // Malformed packages throw from Deserialize or the package constructors before any
        // decryption is attempted.
        var packagedData = PackagedCipherText.Deserialize(data);
        if (packagedData.Algorithm != CryptoAlgorithm.AesGcm256)
        {
            throw new CryptoServiceException(
                $"Unable to perform AES GCM decryption. Data was encrypted using {packagedData.Algorithm} algorithm.");
        }

        // The algorithm check above means Deserialize built an AesGcm256CipherText.
        var aesGcmPackage = (AesGcm256CipherText)packagedData;

        using var aesGcm = new AesGcm(key, AesGcm256CipherText.AuthTagLength);

        // GCM preserves length, so the plaintext is exactly as long as the ciphertext.
        var plainValue = new byte[aesGcmPackage.CipherText.Length];

        try
        {
            aesGcm.Decrypt(nonce: aesGcmPackage.IV,
                ciphertext: aesGcmPackage.CipherText,
                tag: aesGcmPackage.AuthenticationTag,
                plaintext: plainValue);
        }
        catch (CryptographicException ex)
        {
            // Check whether the failure was caused by a key that does not match the one used for encryption.
            var key1 = new SymmetricKeyData(keyPlainText: key);
            // A matching id means the key is the right one, so the failure lies in the ciphertext,
            // IV or tag, and the original exception is rethrown.
            if (!key1.GetKeyId().SequenceEqual(aesGcmPackage.KeyId))
            {
                var sb = new StringBuilder("Decryption failed due to a key mismatch. The data was encrypted with a key with keyID=");
                   sb.Append(aesGcmPackage.KeyIdString).Append(" but the provided key has keyID=");
                    sb.Append(key1.GetKeyIdAsBase64String());
                    throw new CryptoServiceException(sb.ToString(), ex);
            }

            // shouldn't reach this point, but in case it does, just rethrow the exception
            throw;
        }

        return plainValue;
    }
}
