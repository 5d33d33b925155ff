/*
 * Enumerates key purposes numbered 1 to 6 in order, leaving zero, the enum default, unnamed.
 */
namespace Syteto.Common.Crypto
{
    public enum KeyUsage
    {
        AWSCustomerMasterKey = 1,
        TenantMasterKey,
        GenericDataEncryptionKey,
        IdentityServerTokenSigningRSAKeyPair,
        IdentityDataProtection,
        IdentityServerTokenSigningECDSAKeyPair
    }
}
