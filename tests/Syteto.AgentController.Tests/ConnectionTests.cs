using Grpc.Core;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.StateService;
using Syteto.AgentController.Business.States;

namespace Syteto.AgentController.Tests;

public class ConnectionTests
{
    [Fact]
    public async Task MonitorSeesTheChannelDropAndReconnects()
    {
        // Uses a plain var rather than await using, because the host is disposed by hand partway
        // through the test.
        var cloud = new CloudStandInHost(agentControllerId: "ac-1");
        var grpcUrl = cloud.GrpcUrl;
        Environment.SetEnvironmentVariable("SYTETO_EDGE_CONTROLLER_URL", grpcUrl);
        using var channel = new GrpcChannelWrapper(new FakeHelper());
        await channel.ConnectAsync(CancellationToken.None);
        var monitor = new GrpcConnectionMonitor(channel, NullLogger<GrpcConnectionMonitor>.Instance) { Frequency = 100 };
        await monitor.StartAsync(CancellationToken.None);

        await cloud.DisposeAsync();
        var down = await Support.WaitFor(() => Task.FromResult(channel.IsChannelDown()), isDown => isDown, 30);
        Assert.True(down);

        await using var restarted = new CloudStandInHost(agentControllerId: "ac-1", grpcUrl: grpcUrl);
        var state = await Support.WaitFor(() => Task.FromResult(channel.State), s => s == ConnectivityState.Ready, 30);
        // The monitor is stopped before asserting, so it cannot change the channel after the final
        // state is read.
        await monitor.StopAsync(CancellationToken.None);

        Assert.Equal(ConnectivityState.Ready, state);
        Assert.False(channel.IsChannelDown());
    }

    [Theory]
    [InlineData(false, false, 401, "Unregistered")]
    [InlineData(true, true, 401, "RegisteredAndNotConnected")]
    [InlineData(true, false, 200, "Healthy")]
    public async Task HealthWithoutKerberosIgnoresAttestation(bool registered, bool channelDown, int expectedCode, string expectedStatus)
    {
        var stateService = new StateService(new FakeEnvironment());
        stateService.SetState(registered ? new RegisteredState() : new UnregisteredState());
        // InitService stores these objects in static state, so each case must set all three before
        // writing health.
        AgentControllerHealthReporter.InitService(stateService, new FakeEnvironment(), new FakeChannel(channelDown));

        var (code, body) = await Support.WriteHealth();

        Assert.Equal(expectedCode, code);
        Assert.Equal(expectedStatus, body.GetProperty("status").GetString());
        // With Kerberos off the readyToAttest field is left out entirely, not reported as
        // NotReady.
        Assert.False(body.TryGetProperty("readyToAttest", out _));
    }
}
