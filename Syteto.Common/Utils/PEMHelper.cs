/*
 * Checks Base64-encoded PEM text given as a public key or certificate, and reports the result in a
 * PublicKeyValidationDTO instead of throwing. ValidateContent decodes the text and refuses
 * anything that mentions a private key. It then branches on the requested type. A certificate is
 * parsed and described by a SHA-256 thumbprint, subject, serial number and expiry status. A bare
 * key is accepted if ValidateKey can import it as RSA or ECDsa.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using Syteto.Common.DTO.Tenant;

namespace Syteto.Common.Utils;

public static class PEMHelper
{
    public static PublicKeyValidationDTO ValidateContent(string publicKeyFileContent, string PEMType)
    {
        if (string.IsNullOrEmpty(publicKeyFileContent))
        {
            return new PublicKeyValidationDTO() { IsValidContent = false };
        }

        // The input must be Base64 of the PEM text itself; anything that is not valid Base64
        // throws FormatException here, outside any catch.
        byte[] bytesBuffer = Convert.FromBase64String(publicKeyFileContent);
        // Any decoded text containing "PRIVATE KEY", such as an "ENCRYPTED PRIVATE KEY" block, is
        // refused before type-specific parsing.
        if (Encoding.UTF8.GetString(bytesBuffer).Contains("PRIVATE KEY"))
        {
            return new PublicKeyValidationDTO()
            {
                IsValidContent = false,
                Message = "Public Key content is invalid"
            };
        }

        bytesBuffer = Convert.FromBase64String(publicKeyFileContent);
        switch (PEMType)
        {
            case "Certificate":
                // Every failure in this block, including the CryptographicException thrown below,
                // lands in the empty catch and gives the generic "Certificate content is invalid"
                // result.
                try
                {
                    string certPem = Encoding.UTF8.GetString(bytesBuffer);
                    X509Certificate2 certificate = X509Certificate2.CreateFromPem(certPem);
                    // The expiration string is in local time and the current culture's format, so
                    // the date itself is taken from NotAfter below.
                    string? pemExpirationDateString = certificate.GetExpirationDateString();
                    if (
                        string.IsNullOrEmpty(certificate.PublicKey.Oid.Value) ||
                        string.IsNullOrEmpty(pemExpirationDateString)
                    )
                    {
                        throw new CryptographicException(
                            "Unable to load PEM Public Certificate"
                        );
                    }
                    // The date is local time but is compared with DateTime.UtcNow below, so the
                    // 30-day warning can shift by the UTC offset.
                    DateTime expirationDate = certificate.NotAfter;
                    var validationDTO = new PublicKeyValidationDTO()
                    {
                        IsValidContent = true,
                        Thumbprint = GetSha256Thumbprint(certificate.RawData),
                        ExpirationDate = expirationDate,
                        ExpirationDateString = pemExpirationDateString,
                        CertificateSubject = certificate.Subject,
                        SerialNumber = certificate.SerialNumber,
                        PemType = "Certificate"
                    };

                    // check expiration
                    if (certificate.NotAfter <= DateTime.UtcNow)
                    {
                        validationDTO.IsValidContent = false;
                        validationDTO.Message = "Certificate is expired";
                    }
                    else if (
                        DateTime.UtcNow.Subtract(expirationDate).Days > 0 ||
                        DateTime.UtcNow.Subtract(expirationDate).Days > -30
                    )
                    {
                        // Reached when expiry is still ahead but under 30 days away: expiring in
                        // 10 days gives a difference of -10 days, above -30; expiring in 45 days
                        // gives -45, so no message is set.
                        validationDTO.Message = "The certificate is going to expire within the next 30 days";
                    }

                    return validationDTO;
                }
                catch
                { }
                return new PublicKeyValidationDTO()
                {
                    IsValidContent = false,
                    Message = "Certificate content is invalid"
                };
            // RSA is tried first, then ECDsa, each with a fresh algorithm object; the first
            // successful import accepts the content.
            case "PublicKey":
                if (
                    ValidateKey(RSA.Create(), Encoding.UTF8.GetString(bytesBuffer)) ||
                    ValidateKey(ECDsa.Create(ECCurve.NamedCurves.nistP256), Encoding.UTF8.GetString(bytesBuffer))
                )
                {
                    // This thumbprint hashes the decoded PEM text, headers included, while a
                    // certificate's thumbprint hashes its DER bytes.
                    return new PublicKeyValidationDTO()
                    {
                        IsValidContent = true,
                        Thumbprint = GetSha256Thumbprint(bytesBuffer),
                        PemType = "PublicKey"
                    };
                }
                return new PublicKeyValidationDTO()
                {
                    IsValidContent = false,
                    Message = "Public Key content is invalid"
                };
            // Type names are matched exactly and case-sensitively; anything else is rejected with
            // no message.
            default:
                return new PublicKeyValidationDTO() { IsValidContent = false };
        }
    }

    /// <summary>
    /// Turns any import exception into false; on success the algorithm object keeps the imported
    /// key.
    /// </summary>
    public static bool ValidateKey(AsymmetricAlgorithm algorithm, string pem)
    {
        try
        {
            algorithm.ImportFromPem(pem);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// A 32-byte SHA-256 hash becomes 64 lowercase hex characters, two per byte from the x2 format.
    /// </summary>
    public static string GetSha256Thumbprint(byte[] rawData)
    {
        byte[] hashBytes = SHA256.HashData(rawData);
        return hashBytes.Aggregate(string.Empty, (string str, byte hashByte) => $"{str}{hashByte:x2}");
    }
}
