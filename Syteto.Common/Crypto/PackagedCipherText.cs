/*
 * Base for a self-describing ciphertext package, laid out as a version byte, an algorithm byte, a
 * 32-byte key id, a length-prefixed ciphertext and trailing algorithm parameters. Serialize writes
 * the shared header and then calls the subclass's SerializeAlgorithmParameters. Deserialize reads
 * the header back and chooses the subclass from the algorithm byte. A new algorithm therefore
 * needs both an override and a switch case.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;

namespace Syteto.Common.Crypto;

public abstract class PackagedCipherText
{
    public const int KeyIdentifierLengthInBytes = 32; //Expected length for SHA-256 hash

    public const byte MaximumSupportedVersion = 1;

    /// <summary>
    /// Every instance passes these checks, whether it was built directly or deserialized. They
    /// reject versions above the maximum, key ids other than 32 bytes, and empty ciphertext.
    /// </summary>
    protected PackagedCipherText(byte version, CryptoAlgorithm algorithm, byte[] keyId, byte[] cipherText)
    {
        if (version > (int)MaximumSupportedVersion)
        {
            throw new ArgumentException("Unsupported PackagedCipherText version number");
        }

        ArgumentNullException.ThrowIfNull(keyId);
        if (keyId.Length != KeyIdentifierLengthInBytes)
        {
            throw new ArgumentException("Invalid key identifier value");
        }

        ArgumentNullException.ThrowIfNull(cipherText);
        if (cipherText.Length == 0)
        {
            throw new ArgumentException("Zero length ciphertext");
        }

        Version = version;
        Algorithm = algorithm;
        KeyId = keyId;
        CipherText = cipherText;
    }

    // version indicates specific contents that should be expected within the ciphertext
    public byte Version { get; }

    public CryptoAlgorithm Algorithm { get; }

    // SHA - 256 of the associated key - this is how we look up the appropriate referenced key
    public byte[] KeyId { get;  }

    public byte[] CipherText { get; } = null!;

    public string KeyIdString => Convert.ToBase64String(KeyId);

    /// <summary>
    /// Create a serialized byte array for the given PackagedCipherText.
    /// </summary>
    /// <param name="input">Package to be serialized.</param>
    /// <returns>serialized data</returns>
    /// <exception cref="CryptographicException">Thrown if the package cannot be serialized.</exception>
    public static byte[] Serialize(PackagedCipherText input)
    {
        ArgumentNullException.ThrowIfNull(input);

        using var stream = new MemoryStream();
        using var writer = new BinaryWriter(stream);

        // write the basic elements
        writer.Write(input.Version);
        // The algorithm is written as a single byte, so CryptoAlgorithm values must lie between 0
        // and 255 to round-trip.
        writer.Write( (byte)input.Algorithm );
        writer.Write(input.KeyId);
        // BinaryWriter writes this Int32 as four little-endian bytes, and Deserialize uses it to
        // find where the ciphertext ends. The key id needs no prefix because its length is fixed.
        writer.Write(input.CipherText.Length);
        writer.Write(input.CipherText);

        // Trailing parameters have no length prefix. An AES-GCM package with a 5-byte ciphertext
        // comes to 1+1+32+4+5+12+16 = 71 bytes.
        input.SerializeAlgorithmParameters(writer);

        writer.Flush();
        return stream.ToArray();
    }

    protected abstract void SerializeAlgorithmParameters(BinaryWriter writer);

    /// <summary>
    /// Deserialize the given byte array into a PackagedCipherText object.
    /// </summary>
    /// <param name="input">byte array of serialized data.</param>
    /// <returns>PackagedCipherText.</returns>
    /// <exception cref="CryptographicException">Thrown if the data cannot be deserialized.</exception>
    public static PackagedCipherText Deserialize(byte[] input)
    {
        using var stream = new MemoryStream(input);
        using var reader = new BinaryReader(stream);

        byte cipherTextVersion = reader.ReadByte();
        // Only the upper bound is checked, so version 0 is accepted.
        if (cipherTextVersion > MaximumSupportedVersion)
        {
            throw new CryptoServiceException("Invalid version of ciphertext data structure. Parsed value: " +
           cipherTextVersion.ToString(CultureInfo.CurrentCulture));
        }

        var cryptoAlgorithm = (CryptoAlgorithm)reader.ReadByte();
        // Bytes that match no member are rejected here. A defined value with no case below reaches
        // NotImplementedException instead.
        if (!Enum.IsDefined(cryptoAlgorithm))
        {
            throw new CryptoServiceException(
                "Invalid algorithm value in ciphertext data structure. " +
                "Parsed value: " + cryptoAlgorithm);
        }

        // At the end of the stream, ReadBytes returns fewer bytes rather than throwing, so a
        // truncated key id fails the constructor's length check. ReadInt32 and ReadByte throw
        // EndOfStreamException instead.
        var kid = reader.ReadBytes(KeyIdentifierLengthInBytes);
        int cipherTextLength = reader.ReadInt32();
        var text = reader.ReadBytes(cipherTextLength);

        PackagedCipherText result;
        switch (cryptoAlgorithm)
        {
            case CryptoAlgorithm.AesGcm256:
                // Reads the IV and then the tag, in the order AesGcm256CipherText writes them.
                var iv = reader.ReadBytes(AesGcm256CipherText.IVLength);
                byte[] authTag = reader.ReadBytes(AesGcm256CipherText.AuthTagLength);
                result = new AesGcm256CipherText(version: cipherTextVersion, keyId: kid, cipherText: text, iv: iv, authTag: authTag);
                break;
            case CryptoAlgorithm.RsaWithOaep256Padding:
                // Only OaepSha256 is accepted here, and it is the value
                // RsaWithOaep256PaddingCipherText writes.
                RsaPadding padding = (RsaPadding) reader.ReadByte();
                if (padding != RsaPadding.OaepSha256)
                {
                    throw new CryptoServiceException("Unknown value of RSA Padding. Value: " + ((int)padding).ToString());
                }

                result = new RsaWithOaep256PaddingCipherText(version: cipherTextVersion, keyId: kid, cipherText: text);
                break;
            default:
                throw new NotImplementedException($"Algorithm with id={cryptoAlgorithm} is not supported");
        }

        return result;
    }
}
