/*
 * Declares writing a certificate chain and its private key to separate key and certificate paths,
 * and deleting such files.
 */
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;

namespace Syteto.AgentController.Business.Services.PKI.Interfaces;

public interface ICertificateService
{
    void WriteCertificateFilesToDisk(X509Certificate2Collection certChain, AsymmetricKeyParameter privateKey, string keyPath, string certPath);

    /// <summary>
    /// Takes any number of paths in one call.
    /// </summary>
    void DeleteCertificateFiles(params string[] filePaths);
}
