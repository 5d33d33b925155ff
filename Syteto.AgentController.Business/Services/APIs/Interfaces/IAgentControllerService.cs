using System.Security.Cryptography.X509Certificates;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Models;

namespace Syteto.AgentController.Business.Services.APIs.Interfaces;

public interface IAgentControllerService
{
    /// <summary>
    /// Gets and stores the Kerberos attestation certificate; false when that failed.
    /// </summary>
    Task<bool> ObtainCertificate();

    Task<Result<ManagedTlsKeyPair>> ObtainManagedTlsCertificate();

    /// <summary>
    /// True once the cloud has persisted the certificate.
    /// </summary>
    Task<bool> PostTlsCertificate(X509Certificate2 certificate);
}
