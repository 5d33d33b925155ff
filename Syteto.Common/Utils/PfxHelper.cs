/*
 * Writes password-protected PKCS#12 (PFX) files, either by combining existing PEM certificate and
 * key files or by generating a self-signed development certificate.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Syteto.Common.Utils;

public static class PfxHelper
{
    /// <summary>
    /// Any failure, such as a missing file or a key that does not match the certificate, returns
    /// false instead of throwing; an existing file at pfxPath is overwritten.
    /// </summary>
    public static bool TryConvertCertToPfx(string certPath, string keyPath, string pfxPath, string password)
    {
        try
        {
            using X509Certificate2 certificate = X509Certificate2.CreateFromPemFile(certPath, keyPath);
            byte[] rawData = certificate.Export(X509ContentType.Pfx, password);
            File.WriteAllBytes(pfxPath, rawData);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static void CreateDevelopmentPfx(string pfxPath, string password)
    {
        ECDsa privateKey = ECDsa.Create();
        CertificateRequest certificateRequest = new(
            "cn=pfx.syteto.local",
            privateKey,
            HashAlgorithmName.SHA256
        );
        X509Certificate2 cert = certificateRequest.CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(90));
        byte[] rawData = cert.Export(X509ContentType.Pfx, password);
        File.WriteAllBytes(pfxPath, rawData);
    }
}
