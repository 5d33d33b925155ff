/*
 * Pairs a trust provider ID with a public key given as PEM text.
 */
namespace Syteto.Common.DTO.Tenant.TrustProvider;

public class JwksDTO
{
    public int TrustProviderId { get; set; }
    public string PEMPublicKey { get; set; }
}
