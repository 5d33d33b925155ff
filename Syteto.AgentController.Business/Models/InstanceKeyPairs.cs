/*
 * Bundles an instance's certificates and private key as settable properties, with no checks
 * linking them.
 */
using System.Security.Cryptography.X509Certificates;

using Org.BouncyCastle.Crypto;

namespace Syteto.AgentController.Business.Models;

public class InstanceKeyPairs
{
    public X509Certificate2 KerberosAttestationCertificate { get; set; }
    /// <summary>
    /// A BouncyCastle key type, unlike the .NET certificate types beside it.
    /// </summary>
    public AsymmetricKeyParameter PrivateKey { get; set; }
    public X509Certificate2Collection ManagedTls { get; set; }
}
