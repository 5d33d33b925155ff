using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Models;

/// <summary>
/// The Syteto-managed TLS certificate chain and its private key, under the name the services use
/// for InstanceKeyPairs.
/// </summary>
public class ManagedTlsKeyPair : InstanceKeyPairs
{
    public X509Certificate2Collection ManagedTlsCertificateChain
    {
        get => ManagedTls;
        set => ManagedTls = value;
    }
}
