/*
 * Single-member enum for RSA padding, in which OaepSha256 has the value 0.
 */
namespace Syteto.Common.Crypto
{
    public enum RsaPadding
    {
        OaepSha256
    }
}
