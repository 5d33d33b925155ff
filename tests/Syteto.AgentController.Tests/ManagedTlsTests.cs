/*
 * Checks the managed TLS updater and the certificate reporting service. NewUpdater builds a
 * ManagedTlsCertificateUpdater over a StateService put into a registered or unregistered state, a
 * FakeHelper that may already hold a key pair, and two recorders. One recorder captures what the
 * updater hands to the Kestrel hooks and the other what it enqueues for reporting. Each updater
 * test calls ExecuteOnce and checks Frequency, ConsecutiveFailures and the recorded certificate.
 * The reporting tests run TlsCertificateReportingService as a hosted service against
 * FakeAgentControllerService and watch CurrentPeriodMs and the posted certificates over time.
 */
using System.Security.Cryptography.X509Certificates;
using Grpc.Net.Client;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services.APIs;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.KestrelConfiguration;
using Syteto.AgentController.Business.Services.PKI;
using Syteto.AgentController.Business.Services.StateService;
using Syteto.AgentController.Business.States;
using Syteto.API.EdgeController.V1;

namespace Syteto.AgentController.Tests;

public class ManagedTlsTests
{
    [Fact]
    public async Task ExecuteOnceInstallsAndEnqueuesTheCertificateFromTheCloud()
    {
        // The helper below stores the same "ac-1", so the real AgentControllerService calls over
        // gRPC go out as a controller the host is configured with.
        await using var cloud = new CloudStandInHost(agentControllerId: "ac-1");
        using var channel = GrpcChannel.ForAddress(cloud.GrpcUrl);
        // The wrapper shares the test's channel, so disposing the channel at the end of the test
        // also ends every client built on it.
        var wrapper = cloud.CreateClientWrapper(channel);
        var helper = new FakeHelper();
        helper.StoreAgentControllerId("ac-1");
        var environment = new FakeEnvironment { ManagedTlsHostname = "agent.example.test" };
        var hooks = new RecordingHooks();
        var reporting = new RecordingReporting();
        var updater = NewUpdater(new AgentControllerService(wrapper, helper, environment, NullLogger<AgentControllerService>.Instance),
            helper, environment, hooks, reporting);

        // A single run with no stored key pair must obtain a certificate, write it out for the
        // hooks, enqueue it for reporting and persist the chain.
        await updater.ExecuteOnce();

        Assert.Equal(ManagedTlsCertificateUpdater.RetryNormally, updater.Frequency);
        Assert.Equal("CN=agent.example.test", hooks.Certificate.Subject);
        Assert.Equal("CN=Syteto Cloud Stand-in CA", hooks.Certificate.Issuer);
        // KeyMatches is only true when the PEM files read by the hook gave a certificate with a
        // private key.
        Assert.True(hooks.KeyMatches);
        Assert.Equal(hooks.Certificate.Thumbprint, reporting.CurrentCertificate.Thumbprint);
        // The persisted key pair keeps a two-certificate chain in the helper, not just the leaf.
        Assert.Equal(2, helper.GetManagedTlsKeyPair().ManagedTlsCertificateChain.Count);
    }

    [Fact]
    public async Task NoRenewalWhileEnoughLifeRemainsButTheLeafIsReported()
    {
        // The helper already holds a one-certificate chain, so the updater decides from that leaf
        // alone whether to renew.
        var helper = new FakeHelper { ManagedTlsKeyPair = new ManagedTlsKeyPair { ManagedTlsCertificateChain = [Certificates.WithRemaining(50)] } };
        var service = new FakeAgentControllerService();
        var reporting = new RecordingReporting();
        var updater = NewUpdater(service, helper, new FakeEnvironment { ManagedTlsHostname = "agent.example.test" }, new RecordingHooks(), reporting);

        await updater.ExecuteOnce();

        // Zero obtain calls proves no renewal happened, yet the existing leaf is still enqueued
        // for reporting.
        Assert.Equal(0, service.ObtainManagedTlsCalls);
        Assert.Equal(ManagedTlsCertificateUpdater.RetryNormally, updater.Frequency);
        Assert.NotNull(reporting.CurrentCertificate);
    }

    [Fact]
    public async Task FailuresBackOffAndUnregisteredPollsSoon()
    {
        var service = new FakeAgentControllerService();
        var updater = NewUpdater(service, new FakeHelper(), new FakeEnvironment { ManagedTlsHostname = "agent.example.test" },
            new RecordingHooks(), new RecordingReporting(), registered: false);
        // While unregistered the updater neither calls the service nor counts a failure; it asks
        // to run again with RetryAsap.
        await updater.ExecuteOnce();
        Assert.Equal(ManagedTlsCertificateUpdater.RetryAsap, updater.Frequency);
        Assert.Equal(0, service.ObtainManagedTlsCalls);

        updater = NewUpdater(service, new FakeHelper(), new FakeEnvironment { ManagedTlsHostname = "agent.example.test" },
            new RecordingHooks(), new RecordingReporting());
        // The default FakeAgentControllerService does not hand out a certificate, so each of these
        // two runs counts as a failure.
        await updater.ExecuteOnce();
        await updater.ExecuteOnce();

        Assert.Equal(2, updater.ConsecutiveFailures);
        // The window is 2400 to 3600 ms, which is plus or minus 20% around 3000. The fixed
        // Random(1) seed from NewUpdater keeps the jitter the same on every run.
        Assert.InRange(updater.Frequency, 2000 * 1.5 * 0.8, 2000 * 1.5 * 1.2);
    }

    [Fact]
    public async Task ReportingRetriesUntilPersistedAndWakesOnEnqueue()
    {
        // The first post reports not persisted and the second reports persisted, so the period has
        // to drop and then recover.
        var service = new FakeAgentControllerService { PostResults = new Queue<bool>([false, true]) };
        var reporting = new TlsCertificateReportingService(service, NullLogger<TlsCertificateReportingService>.Instance);
        await reporting.StartAsync(CancellationToken.None);
        await Task.Delay(200);
        // With nothing queued, the service waits its long period of one hour.
        Assert.Equal(60 * 60 * 1000, reporting.CurrentPeriodMs());

        reporting.EnqueueTlsCertificate(Certificates.WithRemaining(50));
        // The 5-second timeout is far below any period the service uses, so the post must come
        // from the enqueue waking the loop.
        await Support.WaitFor(() => Task.FromResult(service.Posted.Count), count => count == 1, 5);
        Assert.Single(service.Posted);
        // After a post that was not persisted, the period shortens to one minute.
        Assert.Equal(60 * 1000, reporting.CurrentPeriodMs());

        // Enqueuing again wakes the loop long before that minute is up; the second post succeeds
        // and the period returns to one hour.
        reporting.EnqueueTlsCertificate(service.Posted[0]);
        var period = await Support.WaitFor(() => Task.FromResult(reporting.CurrentPeriodMs()), ms => ms == 60 * 60 * 1000, 5);
        Assert.Equal(2, service.Posted.Count);
        Assert.Equal(60 * 60 * 1000, period);
        await reporting.StopAsync(CancellationToken.None);
    }

    [Fact]
    public async Task AReportThatThrowsWaitsForThePeriodBeforeTheNextTry()
    {
        var service = new FakeAgentControllerService { PostFailure = new InvalidOperationException("network down") };
        var reporting = new TlsCertificateReportingService(service, NullLogger<TlsCertificateReportingService>.Instance);
        await reporting.StartAsync(CancellationToken.None);

        reporting.EnqueueTlsCertificate(Certificates.WithRemaining(50));
        await Support.WaitFor(() => Task.FromResult(service.Posted.Count), count => count > 0, 5);
        // The wait gives a retry loop with no pause time to post many times.
        await Task.Delay(500);

        // At most one extra attempt is allowed in that half second, which shows that a throwing
        // post waits out a period like any other failure.
        Assert.InRange(service.Posted.Count, 1, 2);
        await reporting.StopAsync(CancellationToken.None);
    }

    private static ManagedTlsCertificateUpdater NewUpdater(Business.Services.APIs.Interfaces.IAgentControllerService service,
        FakeHelper helper, FakeEnvironment environment, RecordingHooks hooks, RecordingReporting reporting, bool registered = true)
    {
        // The StateService reads the same environment as the updater, and its state decides
        // whether ExecuteOnce talks to the service at all.
        var state = new StateService(environment);
        state.SetState(registered ? new RegisteredState() : new UnregisteredState());
        return new ManagedTlsCertificateUpdater(new CertificateService(), state, service, reporting, environment,
            NullLogger<ManagedTlsCertificateUpdater>.Instance, helper, hooks) { RandomGenerator = new Random(1) };
    }

    /// <summary>
    /// Reads the files while they exist, as Kestrel does.
    /// </summary>
    private class RecordingHooks : IKestrelConfigHooks
    {
        public X509Certificate2 Certificate { get; private set; }
        public bool KeyMatches { get; private set; }

        public void AddHttpsConfiguration(string keyPath, string certPath)
        {
            // The certificate and key files are read while the hook runs, so the test sees
            // whatever the updater had written at that moment.
            var withKey = X509Certificate2.CreateFromPemFile(certPath, keyPath);
            Certificate = withKey;
            KeyMatches = withKey.HasPrivateKey;
        }
    }

    private class RecordingReporting : ITlsCertificateReportingService
    {
        public X509Certificate2 CurrentCertificate { get; private set; }
        /// <summary>
        /// Only the latest enqueued certificate is kept; earlier ones are overwritten.
        /// </summary>
        public void EnqueueTlsCertificate(X509Certificate2 newCert) => CurrentCertificate = newCert;
    }
}
