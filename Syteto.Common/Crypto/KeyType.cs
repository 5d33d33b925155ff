/*
 * Enumerates key kinds starting at 1, so the default value zero matches no member.
 */
namespace Syteto.Common.Crypto
{
    public enum KeyType
    {
        Symmetric = 1,
        RSA,
        ECDSA
    }
}
