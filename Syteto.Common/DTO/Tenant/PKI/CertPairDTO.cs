/*
 * Holds a BouncyCastle X.509 certificate and an asymmetric private key together in one object,
 * both nullable.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;

namespace Syteto.Common.DTO.Tenant.PKI;

public class CertPairDTO
{
    public X509Certificate? Certificate { get; set; }
    public AsymmetricKeyParameter? PrivateKey { get; set; }
}
