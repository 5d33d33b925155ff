/*
 * Attestation methods numbered 0 to 4, with OidcDiscovery as the default 0.
 */
namespace Syteto.Common
{
    public enum TrustProviderAttestationMethod
    {
        OidcDiscovery,
        PublicKey,
        JWKS,
        SytetoTenantOidcToken,
        None
    }
}
