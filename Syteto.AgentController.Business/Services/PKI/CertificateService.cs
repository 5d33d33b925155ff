/*
 * Writes a private key and a certificate chain to two PEM files for the HTTPS endpoint, and
 * deletes such files again.
 */
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Services.PKI.Interfaces;

namespace Syteto.AgentController.Business.Services.PKI;

public class CertificateService : ICertificateService
{
    /// <summary>
    /// The key as PEM, and the chain as PEM with the leaf first, as Kestrel reads them.
    /// </summary>
    public void WriteCertificateFilesToDisk(X509Certificate2Collection certChain, AsymmetricKeyParameter privateKey, string keyPath, string certPath)
    {
        // The writer is disposed at the end of this block, so the key file is complete before the
        // chain is written.
        using (var keyWriter = new StreamWriter(keyPath))
        {
            new PemWriter(keyWriter).WriteObject(privateKey);
        }

        var leaf = LeafCertificateExtractor.ExtractLeafCertificate(certChain);
        // Drops from the collection the very object returned as the leaf and puts that object in
        // front, keeping the rest in order; for example, [ca, leaf, intermediate] is written as
        // leaf, ca, intermediate.
        var ordered = certChain.Where(certificate => !ReferenceEquals(certificate, leaf)).Prepend(leaf);
        // Each block gets a trailing newline because ExportCertificatePem ends without one, and
        // adjacent blocks would otherwise run together.
        File.WriteAllText(certPath, string.Concat(ordered.Select(certificate => certificate.ExportCertificatePem() + "\n")));
    }

    public void DeleteCertificateFiles(params string[] filePaths)
    {
        foreach (var filePath in filePaths)
        {
            // File.Delete does nothing for a file that does not exist, but it throws for a missing
            // directory or a null path.
            File.Delete(filePath);
        }
    }
}
