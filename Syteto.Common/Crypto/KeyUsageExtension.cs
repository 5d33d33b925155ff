/*
 * Maps each key usage to the key type it needs. Four usages give Symmetric keys, and the RSA and
 * ECDSA token-signing pairs give their own types. Any other value throws NotSupportedException.
 */
using System;

namespace Syteto.Common.Crypto;

public static class KeyUsageExtension
{
    public static KeyType MapToKeyType(this KeyUsage keyUsage) =>
        keyUsage switch
        {
            KeyUsage.TenantMasterKey => KeyType.Symmetric,
            KeyUsage.GenericDataEncryptionKey => KeyType.Symmetric,
            KeyUsage.AWSCustomerMasterKey => KeyType.Symmetric,
            KeyUsage.IdentityServerTokenSigningRSAKeyPair => KeyType.RSA,
            KeyUsage.IdentityServerTokenSigningECDSAKeyPair => KeyType.ECDSA,
            KeyUsage.IdentityDataProtection => KeyType.Symmetric,
            _ => throw new NotSupportedException($"Unknown key usage value: {keyUsage}")
        };
}
