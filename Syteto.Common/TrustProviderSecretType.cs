/*
 * Secret kinds for a trust provider: Certificate (0) or SymmetricKey (1).
 */
namespace Syteto.Common
{
    public enum TrustProviderSecretType
    {
        Certificate,
        SymmetricKey
    }
}
