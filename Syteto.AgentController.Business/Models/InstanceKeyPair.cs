using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;

namespace Syteto.AgentController.Business.Models
{
    /// <summary>
    /// PublicKey holds the certificate whose NotBefore and NotAfter drive the renewal check.
    /// </summary>
    public class InstanceKeyPair
    {
        public X509Certificate2? PublicKey { get; set; }
        public AsymmetricKeyParameter? PrivateKey { get; set; }
        public X509Certificate2Collection? ManagedTls { get; set; }
    }
}
