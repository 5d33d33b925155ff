using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Helpers;

public static class LeafCertificateExtractor
{
    /// <summary>
    /// The leaf is the certificate that issued no other certificate of the chain; null for an
    /// empty chain or one where every certificate issued another.
    /// </summary>
    public static X509Certificate2 ExtractLeafCertificate(X509Certificate2Collection chain)
    {
        if (chain == null)
        {
            return null;
        }

        return chain.FirstOrDefault(candidate => !chain.Any(other =>
            !ReferenceEquals(other, candidate) && other.Issuer != other.Subject && other.Issuer == candidate.Subject));
    }
}
