/*
 * Enumerates key sources: Vault is 1, KMS is implicitly 2 and SytetoKMS is explicitly 3.
 */
namespace Syteto.Common.Crypto
{
    public enum KeySourceType
    {
        Vault = 1,
        KMS,
        SytetoKMS = 3,
    }
}
