using Syteto.AgentController.Business.Models;

namespace Syteto.AgentController.Business.Helpers.Interfaces;

/// <summary>
/// Gives the tenant, controller and device identity, and holds the Kerberos and managed TLS key
/// pairs set elsewhere.
/// </summary>
public interface IAgentControllerHelper
{
    string GetTenantId();
    string GetAgentControllerId();
    string GetDeviceCode();

    /// <summary>
    /// Keeps the id the cloud gave at registration; GetAgentControllerId returns it from then on.
    /// </summary>
    void StoreAgentControllerId(string agentControllerId);

    void SetKerberosAttestationKeyPair(KerberosAttestationKeyPair keyPair);
    KerberosAttestationKeyPair GetKerberosAttestationKeyPair();
    void SetManagedTlsKeyPair(ManagedTlsKeyPair keyPair);
    ManagedTlsKeyPair GetManagedTlsKeyPair();
}
