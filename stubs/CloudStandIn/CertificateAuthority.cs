// Part of the Syteto cloud stand-in: a throwaway CA, made at start, that signs the agent
// controller's CSRs.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Syteto.Stubs.Cloud;

public class CertificateAuthority
{
    private readonly X509Certificate2 _ca;
    private readonly TimeSpan _lifetime;

    public CertificateAuthority(TimeSpan lifetime)
    {
        _lifetime = lifetime;
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=Syteto Cloud Stand-in CA", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
        request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
        _ca = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(7));
    }

    public string CaPem => _ca.ExportCertificatePem();

    /// <summary>
    /// Signs the CSR (its signature is checked on load) with the subject and subject alternative
    /// names it asks for. A server certificate also gets the server-authentication usage.
    /// </summary>
    public X509Certificate2 Sign(string csrPem, bool serverCertificate)
    {
        var csr = CertificateRequest.LoadSigningRequestPem(csrPem, HashAlgorithmName.SHA256,
            CertificateRequestLoadOptions.UnsafeLoadCertificateExtensions);
        var request = new CertificateRequest(csr.SubjectName, csr.PublicKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        foreach (var extension in csr.CertificateExtensions.Where(extension => extension.Oid?.Value == "2.5.29.17"))
        {
            request.CertificateExtensions.Add(extension);
        }

        request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
        request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(_ca, true, false));
        if (serverCertificate)
        {
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
        }

        var notBefore = DateTimeOffset.UtcNow.AddSeconds(-1);
        return request.Create(_ca, notBefore, notBefore + _lifetime, RandomNumberGenerator.GetBytes(16));
    }
}
