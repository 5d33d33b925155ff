/*
 * Packages RSA ciphertext with OAEP SHA-256 padding. The constructor fixes the padding, and the
 * two-argument constructor defaults to version 1. The padding is written as a single byte after
 * the shared header.
 */
using System;
using System.IO;

namespace Syteto.Common.Crypto;

public class RsaWithOaep256PaddingCipherText : PackagedCipherText
{
    public RsaWithOaep256PaddingCipherText(byte[] keyId, byte[] cipherText) : this(1, keyId, cipherText)
    {
    }

    public RsaWithOaep256PaddingCipherText(byte version, byte[] keyId, byte[] cipherText) :
        base(version, CryptoAlgorithm.RsaWithOaep256Padding, keyId, cipherText) =>
        RsaPadding = RsaPadding.OaepSha256;

    public RsaPadding RsaPadding { get; set; }

    protected override void SerializeAlgorithmParameters(BinaryWriter writer)
    {
        ArgumentNullException.ThrowIfNull(writer);
        writer.Write((byte) RsaPadding);
    }
}
