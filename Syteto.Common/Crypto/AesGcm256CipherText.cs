using System.IO;
using System;

namespace Syteto.Common.Crypto;

/// <summary>
///     Represents a single AES-GCM 256-bit authenticated ciphertext package.
///     A 12 byte initialization vector (IV) and a 128 bit authentication tag are used.
/// </summary>
public class AesGcm256CipherText : PackagedCipherText
{
    public const int IVLength = 12; //IV expected length for AES-GCM
    public const int AuthTagLength = 16; //Authentication TAG expected length for AES-GCM

    /// <summary>
    /// Defaults to package version 1, the highest version PackagedCipherText accepts.
    /// </summary>
    public AesGcm256CipherText(byte[] keyId, byte[] cipherText, byte[] iv, byte[] authTag)
        : this(1, keyId, cipherText, iv, authTag)
    {
    }

    public AesGcm256CipherText(byte version, byte[] keyId, byte[] cipherText, byte[] iv, byte[] authTag)
        : base(version, CryptoAlgorithm.AesGcm256, keyId, cipherText)
    {
        ArgumentNullException.ThrowIfNull(iv);
        if (iv.Length != IVLength)
        {
            throw new ArgumentException("Invalid IV length for AES GCM algorithm");
        }

        IV = iv;

        ArgumentNullException.ThrowIfNull(authTag);
        if (authTag.Length != AuthTagLength)
        {
            throw new ArgumentException("Invalid authentication tag length for AES GCM algorithm");
        }

        AuthenticationTag = authTag;
    }

    public byte[] IV { get; }

    public byte[] AuthenticationTag { get; }

    protected override void SerializeAlgorithmParameters(BinaryWriter writer)
    {
        ArgumentNullException.ThrowIfNull(writer);
        // No length prefixes here. Deserialize reads exactly 12 IV bytes and then 16 tag bytes
        // after the ciphertext, so this order must not change.
        writer.Write(IV);
        writer.Write(AuthenticationTag);
    }
}
