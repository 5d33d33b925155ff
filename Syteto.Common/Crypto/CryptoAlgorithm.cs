/*
 * Lists two cipher choices as an enum, AesGcm256 being 0 and RsaWithOaep256Padding 1.
 */
namespace Syteto.Common.Crypto
{
    public enum CryptoAlgorithm
    {
        AesGcm256,
        RsaWithOaep256Padding
    }
}
