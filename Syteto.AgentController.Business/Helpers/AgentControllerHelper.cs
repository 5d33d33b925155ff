/*
 * Holds the agent controller's identity and the key pairs obtained at run time, shared by the
 * services that register, attest and serve TLS. Tenant id and device code are read from the
 * environment on every call. The id starts from an environment variable and is replaced once
 * StoreAgentControllerId is called. Volatile reads and writes let a value written on one thread be
 * seen by getters on another.
 */
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Models;

namespace Syteto.AgentController.Business.Helpers;

/// <summary>
/// The identity from the settings, and the key pairs and id obtained while running.
/// </summary>
public class AgentControllerHelper : IAgentControllerHelper
{
    /// <summary>
    /// Null when SYTETO_AGENT_CONTROLLER_ID is unset, until an id is stored; GetAgentControllerId
    /// returns the last value written.
    /// </summary>
    private string _agentControllerId = Environment.GetEnvironmentVariable("SYTETO_AGENT_CONTROLLER_ID");
    /// <summary>
    /// Both key pairs stay null until their setter runs, so a getter called earlier returns null.
    /// </summary>
    private KerberosAttestationKeyPair _kerberosAttestationKeyPair;
    private ManagedTlsKeyPair _managedTlsKeyPair;

    public string GetTenantId() => Environment.GetEnvironmentVariable("SYTETO_TENANT_ID");

    public string GetAgentControllerId() => Volatile.Read(ref _agentControllerId);

    public string GetDeviceCode() => Environment.GetEnvironmentVariable("SYTETO_DEVICE_CODE");

    public void StoreAgentControllerId(string agentControllerId) => Volatile.Write(ref _agentControllerId, agentControllerId);

    public void SetKerberosAttestationKeyPair(KerberosAttestationKeyPair keyPair) => Volatile.Write(ref _kerberosAttestationKeyPair, keyPair);

    public KerberosAttestationKeyPair GetKerberosAttestationKeyPair() => Volatile.Read(ref _kerberosAttestationKeyPair);

    public void SetManagedTlsKeyPair(ManagedTlsKeyPair keyPair) => Volatile.Write(ref _managedTlsKeyPair, keyPair);

    public ManagedTlsKeyPair GetManagedTlsKeyPair() => Volatile.Read(ref _managedTlsKeyPair);
}
