using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Grpc.Core;
using Grpc.Net.Client;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.StateService;
using Syteto.AgentController.Business.States;
using Syteto.API.EdgeController.V1;

namespace Syteto.AgentController.Tests;

public class KerberosTests
{
    [Fact]
    public async Task AttestationCertificateAfterRegistrationMakesItReadyToAttest()
    {
        await using var cloud = new CloudStandInHost(deviceCode: "dc-123");
        await using var agent = new AgentControllerHost(new()
        {
            ["SYTETO_DEVICE_CODE"] = "dc-123",
            ["SYTETO_KERBEROS_ATTESTATION_ENABLED"] = "true"
        }, cloud);

        var (code, body) = await Support.WaitFor(() => Support.GetHealth(agent.CreateClient()), h => h.Code == HttpStatusCode.OK);

        Assert.Equal("Healthy", body.GetProperty("status").GetString());
        // A 200 alone is not enough. After registration the agent must also obtain its attestation
        // certificate to be Ready.
        Assert.Equal("Ready", body.GetProperty("readyToAttest").GetString());
    }

    [Theory]
    [InlineData(false, false, false, 401, "Unregistered", "NotReady")]
    [InlineData(true, true, false, 401, "RegisteredAndNotConnected", "NotReady")]
    [InlineData(true, false, false, 401, "Registered", "NotReady")]
    [InlineData(true, false, true, 200, "Healthy", "Ready")]
    public async Task HealthAnswersEachStateWithKerberos(bool registered, bool channelDown, bool ready, int expectedCode,
        string expectedStatus, string expectedReady)
    {
        var stateService = new StateService(new FakeEnvironment());
        // Picks the state. ReadyToAttest wins when ready is true, then Registered, then
        // Unregistered. The only ready case also has registered true and the channel up.
        stateService.SetState(ready ? new ReadyToAttestState() : registered ? new RegisteredState() : new UnregisteredState());
        AgentControllerHealthReporter.InitService(stateService, new FakeEnvironment { KerberosEnabled = true }, new FakeChannel(channelDown));

        var (code, body) = await Support.WriteHealth();

        // Only ReadyToAttest with a live channel gives 200. A registered agent with the channel up
        // is still 401 "Registered" until it can attest.
        Assert.Equal(expectedCode, code);
        Assert.Equal(expectedStatus, body.GetProperty("status").GetString());
        Assert.Equal(expectedReady, body.GetProperty("readyToAttest").GetString());
        Assert.Equal(expectedStatus, AgentControllerHealthReporter.GetHealthStateName());
    }

    [Fact]
    public async Task CertificateRequestCarriesTheBearerToken()
    {
        await using var cloud = new CloudStandInHost(agentControllerId: "ac-1");
        using var channel = GrpcChannel.ForAddress(cloud.GrpcUrl);
        var wrapper = cloud.CreateClientWrapper(channel);
        using var key = RSA.Create(2048);
        var csr = new CertificateRequest("CN=ac-1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSigningRequestPem();

        var certificate = await wrapper.GetCertificate("ac-1", csr);

        Assert.Equal("CN=ac-1", certificate.Subject);
        Assert.Equal("CN=Syteto Cloud Stand-in CA", certificate.Issuer);
        // The same channel with a plain client sends no authorization header, so the call is
        // refused as unauthenticated.
        var unauthenticated = await Assert.ThrowsAsync<RpcException>(() =>
            new AgentControllerCommander.AgentControllerCommanderClient(channel).GetKerberosAttestationCertificateAsync(new AgentControllerCSRRequest { AgentControllerId = "ac-1", Csr = csr }).ResponseAsync);
        Assert.Equal(StatusCode.Unauthenticated, unauthenticated.StatusCode);
    }

    [Theory]
    [InlineData(10, true)]
    [InlineData(50, false)]
    public async Task MonitorRenewsUnderTwentyPercentOnly(int remainingPercent, bool renews)
    {
        // 10% remaining lies below the 20% threshold the test name gives, and 50% lies above it.
        var helper = new FakeHelper { KerberosKeyPair = new KerberosAttestationKeyPair { PublicKey = Certificates.WithRemaining(remainingPercent) } };
        // Four results leave room for several monitor cycles before the test sees a call.
        var service = new FakeAgentControllerService { ObtainResults = new Queue<bool>([true, true, true, true]) };

        // With no condition for the 50% case, the monitor runs for the fixed 350 ms, about three
        // cycles, which is long enough to show it never asks for a certificate.
        await RunMonitor(helper, service, renews ? () => service.ObtainCalls > 0 : null);

        Assert.Equal(renews, service.ObtainCalls > 0);
    }

    [Fact]
    public async Task MonitorSkipsAMissingCertificateAndRetriesAFailedRenewal()
    {
        var service = new FakeAgentControllerService { ObtainResults = new Queue<bool>([false, false, false, false, false, false, false, false]) };
        // With no key pair stored, the monitor must skip renewal entirely.
        await RunMonitor(new FakeHelper(), service);
        Assert.Equal(0, service.ObtainCalls);

        var helper = new FakeHelper { KerberosKeyPair = new KerberosAttestationKeyPair { PublicKey = Certificates.WithRemaining(10) } };
        // Each renewal fails, so a second call proves the monitor tries again on the next cycle
        // instead of giving up.
        await RunMonitor(helper, service, () => service.ObtainCalls >= 2);
        Assert.True(service.ObtainCalls >= 2);
    }

    /// <summary>
    /// Runs the monitor every 100 ms until the condition holds, or for 350 ms without one.
    /// </summary>
    private static async Task RunMonitor(FakeHelper helper, FakeAgentControllerService service, Func<bool> until = null)
    {
        var monitor = new CertificateExpirationMonitor(helper, service, new FakeEnvironment { KerberosEnabled = true },
            NullLogger<CertificateExpirationMonitor>.Instance) { Frequency = 100 };
        await monitor.StartAsync(CancellationToken.None);
        await (until == null ? Task.Delay(350) : Support.WaitFor(() => Task.FromResult(until()), done => done, 10));
        await monitor.StopAsync(CancellationToken.None);
    }
}

public static class Certificates
{
    /// <summary>
    /// A self-signed certificate with a 100-hour life of which the given percentage remains.
    /// </summary>
    public static X509Certificate2 WithRemaining(int remainingPercent, string subject = "CN=test")
    {
        using var key = RSA.Create(2048);
        // The certificate starts 100 hours before notAfter. For 75, notAfter is 75 hours from now
        // and notBefore is 25 hours ago, so 75 of its 100 hours lie ahead.
        var notAfter = DateTimeOffset.Now.AddHours(remainingPercent);
        return new CertificateRequest(subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(notAfter.AddHours(-100), notAfter);
    }
}
