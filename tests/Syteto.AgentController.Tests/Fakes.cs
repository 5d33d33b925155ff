/*
 * Provides in-memory implementations of the agent's interfaces for the tests. FakeHelper keeps the
 * stored id and key pairs in properties. FakeEnvironment exposes settable feature flags and
 * derives two of them. FakeAgentControllerService answers calls from queues the test fills and
 * counts or records each call. FakeChannel reports a fixed connectivity state chosen at
 * construction.
 */
using System.Security.Cryptography.X509Certificates;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Grpc.Core;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;

namespace Syteto.AgentController.Tests;

public class FakeHelper : IAgentControllerHelper
{
    /// <summary>
    /// Stays null until StoreAgentControllerId is called.
    /// </summary>
    private string _id;
    public KerberosAttestationKeyPair KerberosKeyPair { get; set; }
    public ManagedTlsKeyPair ManagedTlsKeyPair { get; set; }
    public string GetTenantId() => "tenant1";
    public string GetAgentControllerId() => _id;
    public string GetDeviceCode() => "code";
    public void StoreAgentControllerId(string agentControllerId) => _id = agentControllerId;
    public void SetKerberosAttestationKeyPair(KerberosAttestationKeyPair keyPair) => KerberosKeyPair = keyPair;
    public KerberosAttestationKeyPair GetKerberosAttestationKeyPair() => KerberosKeyPair;
    public void SetManagedTlsKeyPair(ManagedTlsKeyPair keyPair) => ManagedTlsKeyPair = keyPair;
    public ManagedTlsKeyPair GetManagedTlsKeyPair() => ManagedTlsKeyPair;
}

public class FakeEnvironment : IEnvironmentService
{
    public bool KerberosEnabled { get; set; }
    /// <summary>
    /// Derived from the hostname, so setting ManagedTlsHostname is the only way to turn
    /// Syteto-managed TLS on.
    /// </summary>
    public bool SytetoManagedTlsEnabled => !string.IsNullOrEmpty(ManagedTlsHostname);
    public string ManagedTlsHostname { get; set; }
    public bool ManagedTlsRefreshTestingEnabled { get; set; }
    public bool CustomerManagedTlsEnabled { get; set; }
    public bool CustomerManagedTlsIncomplete { get; set; }
    public bool UnmanagedTlsEnabled => CustomerManagedTlsEnabled;
    public bool MetricsEnabled { get; set; }
}

public class FakeAgentControllerService : IAgentControllerService
{
    public Queue<bool> ObtainResults { get; set; } = new();
    public Queue<bool> PostResults { get; set; } = new();
    public List<X509Certificate2> Posted { get; } = [];
    public int ObtainCalls { get; private set; }
    public int ObtainManagedTlsCalls { get; private set; }
    public Exception PostFailure { get; set; }

    public Task<bool> ObtainCertificate()
    {
        ObtainCalls++;
        // Dequeue throws on an empty queue, so a test must queue at least as many results as the
        // number of calls its monitor can make.
        return Task.FromResult(ObtainResults.Dequeue());
    }

    public Task<Result<ManagedTlsKeyPair>> ObtainManagedTlsCertificate()
    {
        ObtainManagedTlsCalls++;
        // Managed TLS is always refused here, whatever the tests set.
        return Task.FromResult(Result<ManagedTlsKeyPair>.Failure("refused"));
    }

    public Task<bool> PostTlsCertificate(X509Certificate2 certificate)
    {
        // Each attempt is recorded before PostFailure is thrown, so failed posts are also counted
        // in Posted.
        Posted.Add(certificate);
        if (PostFailure != null)
        {
            throw PostFailure;
        }

        // Once the queue is empty every post reports not stored, rather than throwing as
        // ObtainCertificate does.
        return Task.FromResult(PostResults.Count > 0 && PostResults.Dequeue());
    }
}

public class FakeChannel(bool down) : IGrpcChannelWrapper
{
    public ConnectivityState State => down ? ConnectivityState.TransientFailure : ConnectivityState.Ready;
    /// <summary>
    /// Completes at once, so code that waits for a state change on this fake never blocks.
    /// </summary>
    public Task WaitForStateChangedAsync(ConnectivityState lastObservedState, CancellationToken cancellationToken) => Task.CompletedTask;
    public Task ConnectAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    public bool IsChannelDown() => down;
    public CallInvoker CreateCallInvoker() => null;
}
