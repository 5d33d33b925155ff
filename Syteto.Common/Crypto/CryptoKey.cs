using System.Security.Cryptography;

namespace Syteto.Common.Crypto;

/// <summary>
/// Pairs a key's metadata with its material; KeyMetaData.KeyUsage decides which IKeyData shape is
/// expected.
/// </summary>
public class CryptoKey
{
    public KeyMetaData KeyMetaData { get; set; } = null!;

    // type may depend on the Usage in the KeyMetaData
    public IKeyData KeyData { get; set; } = null!;
}

public class SymmetricKeyData : IKeyData
{
    // key-ciphertext is ... encrypted according
    // to the plaintext key (the reference KEK)
    public byte[]? KeyCiphertext { get; set; }

    public byte[]? KeyPlainText { get; set; }

    public SymmetricKeyData()
    {
    }

    public SymmetricKeyData(byte[] keyPlainText) =>
        KeyPlainText = keyPlainText;

    public SymmetricKeyData(byte[] keyPlainText, byte[] keyCiphertext)
    {
        KeyPlainText = keyPlainText;
        KeyCiphertext = keyCiphertext;
    }

    /// <summary>
    ///     Unique ID for the given plaintext "key identifier" (actually the AEAD "encrypted signal")
    ///     Uses the symmetric key and an all-zeroes nonce value + a defined string buffer to generate
    ///     a secure, repeatable, but unique value to be used as the key id.
    /// </summary>
    /// <returns>byte array value SHA-256 hash of the encrypted signal</returns>
    public byte[] GetKeyId()
    {
        // A null or empty key throws ArgumentException. AesGcm itself rejects any length other
        // than 16, 24 or 32 bytes.
        if (KeyPlainText == null || KeyPlainText.Length == 0)
        {
            throw new ArgumentException(
                "Unable to calculate keyId value because there is no symmetric key data.");
        }

        using var aesGcm = new AesGcm(KeyPlainText, AesGcm256CipherText.AuthTagLength);
        var message = System.Text.Encoding.UTF8.GetBytes(s: "Syteto_Key_Identifier");
        var encryptedMessage = new byte[message.Length];
        // Nonce and message are fixed, so the same key always yields the same id. That
        // repeatability is what lets stored key ids be compared later.
        var encryptionNonce = new byte[AesGcm256CipherText.IVLength];
        var authenticationTag = new byte[AesGcm256CipherText.AuthTagLength];

        aesGcm.Encrypt(nonce: encryptionNonce, plaintext: message, ciphertext: encryptedMessage,
            tag: authenticationTag);
        // The tag is dropped and only the ciphertext is hashed, giving 32 bytes to match
        // KeyIdentifierLengthInBytes.
        return SHA256.HashData(encryptedMessage);
    }

    public string GetKeyIdAsBase64String() => Convert.ToBase64String(GetKeyId());

    public byte[]? GetEncryptedKey() => KeyCiphertext;
}

public class KeyPairData : IKeyData
{
    // Private key is saved always encrypted but some key usage
    // types will not have a plaintext value for that key while
    // other types will
    //
    // Public keys are always stored as as plaintext.
    public byte[]? PrivateKeyCiphertext { get; set; }

    public byte[]? PrivateKeyPlainText { get; set; }

    public byte[]? PublicKeyPlainText { get; set; }

    /// <summary>
    ///     Calculate the keyId for the given public/private key
    ///     based on the public key value from the RSA object.
    /// </summary>
    /// <returns>byte array with SHA-256 hash of the public key</returns>
    public virtual byte[] GetKeyId()
    {
        // Needs the plaintext private key. An instance holding only the public key or only the
        // ciphertext throws.
        if (PrivateKeyPlainText == null || PrivateKeyPlainText.Length == 0)
        {
            throw new ArgumentException(
                "Unable to calculate keyId value because there is no private key data.");
        }

        using var rsa = RSA.Create();
        // Expects a PKCS#8 RSA private key; other encodings make the import throw
        // CryptographicException.
        rsa.ImportPkcs8PrivateKey(PrivateKeyPlainText, out _);
        var keyParameters = rsa.ExportParameters(false);
        // The id is SHA-256 over the exponent bytes followed by the modulus bytes. For example, a
        // 3-byte exponent and a 256-byte RSA-2048 modulus give 259 bytes hashed. Changing the
        // order changes every existing key id.
        var pubKeyBuffer = new byte[keyParameters.Exponent!.Length + keyParameters.Modulus!.Length];
        keyParameters.Exponent.CopyTo(pubKeyBuffer, 0);
        keyParameters.Modulus.CopyTo(pubKeyBuffer, keyParameters.Exponent.Length);
        return SHA256.HashData(pubKeyBuffer);
    }

    public string GetKeyIdAsBase64String() => Convert.ToBase64String(GetKeyId());

    public byte[]? GetEncryptedKey() => PrivateKeyCiphertext;
}

/// <summary>
/// Same id scheme as KeyPairData, applied to an ECDSA public point instead of RSA parameters.
/// </summary>
public class EcdsaKeyPairData : KeyPairData
{
    /// <summary>
    /// Calculate the keyId for the given public/private key
    /// based on the public key value from the ECDSA object.
    /// </summary>
    /// <returns>byte array with SHA-256 hash of the public key</returns>
    public override byte[] GetKeyId()
    {
        if (PrivateKeyPlainText == null || PrivateKeyPlainText.Length == 0)
        {
            throw new ArgumentException(
                "Unable to calculate keyId value because there is no private key data.");
        }

        using var ecdsa = ECDsa.Create(ECCurve.NamedCurves.nistP256);
        ecdsa.ImportPkcs8PrivateKey(PrivateKeyPlainText, out _);
        var keyParameters = ecdsa.ExportParameters(false);
        // Hashes X followed by Y. For P-256 each is 32 bytes, so 64 bytes are hashed.
        var pubKeyBuffer = new byte[keyParameters.Q.X!.Length + keyParameters.Q.Y!.Length];
        keyParameters.Q.X.CopyTo(pubKeyBuffer, 0);
        keyParameters.Q.Y.CopyTo(pubKeyBuffer, keyParameters.Q.X.Length);
        return SHA256.HashData(pubKeyBuffer);
    }
}
