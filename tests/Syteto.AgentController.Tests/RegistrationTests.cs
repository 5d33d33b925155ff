/*
 * Covers how the agent controller registers. Two end-to-end tests run it against CloudStandInHost,
 * one with a device code over HTTP and one with a controller id over gRPC; a third uses a wrong
 * code. The other tests build RegistrationService's factory and InstanceRegistrationService
 * directly with fakes. They check which registration path is picked, how failed attempts are
 * retried, and which state follows.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services;
using Syteto.AgentController.Business.Services.APIs;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.StateService;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Tests;

public class RegistrationTests
{
    [Fact]
    public async Task DeviceCodeRegistersOverHttpAndHealthTurnsHealthy()
    {
        await using var cloud = new CloudStandInHost(deviceCode: "dc-123");
        await using var agent = new AgentControllerHost(new() { ["SYTETO_DEVICE_CODE"] = "dc-123" }, cloud);

        // WaitFor returns the last health answer even on timeout, so the asserts below report a
        // registration that never finished.
        var (code, body) = await Support.WaitFor(() => Support.GetHealth(agent.CreateClient()), h => h.Code == HttpStatusCode.OK);

        Assert.Equal(HttpStatusCode.OK, code);
        Assert.Equal("Healthy", body.GetProperty("status").GetString());
    }

    [Fact]
    public async Task AgentControllerIdRegistersOverGrpc()
    {
        await using var cloud = new CloudStandInHost(agentControllerId: "ac-1");
        await using var agent = new AgentControllerHost(new() { ["SYTETO_AGENT_CONTROLLER_ID"] = "ac-1" }, cloud);

        var (code, _) = await Support.WaitFor(() => Support.GetHealth(agent.CreateClient()), h => h.Code == HttpStatusCode.OK);

        Assert.Equal(HttpStatusCode.OK, code);
        var helper = agent.Services.GetRequiredService<IAgentControllerHelper>();
        Assert.True(cloud.Registry.IsKnownAgentController(helper.GetAgentControllerId()));
        // After registering, the helper holds a new id that the registry knows, not the "ac-1" it
        // started from.
        Assert.NotEqual("ac-1", helper.GetAgentControllerId());
    }

    [Fact]
    public async Task WrongDeviceCodeIsRefusedAndStaysUnregistered()
    {
        await using var cloud = new CloudStandInHost(deviceCode: "dc-123");
        await using var agent = new AgentControllerHost(new() { ["SYTETO_DEVICE_CODE"] = "wrong" }, cloud);

        // Three seconds give several refused attempts; the controller must still be unregistered
        // afterwards.
        await Task.Delay(3000);
        var (code, body) = await Support.GetHealth(agent.CreateClient());

        Assert.Equal(HttpStatusCode.Unauthorized, code);
        Assert.Equal("Unregistered", body.GetProperty("status").GetString());
    }

    [Fact]
    public void FactoryChoosesAssessmentOnceAnIdIsStored()
    {
        var helper = new FakeHelper();
        // The null constructor arguments are never used, since the test only checks which type the
        // factory returns.
        var provider = new ServiceCollection()
            .AddSingleton<IAgentControllerHelper>(helper)
            .AddSingleton<AssessmentRegistrationService>(_ => new AssessmentRegistrationService(null, helper, null))
            .AddSingleton(_ => new DeviceCodeRegistrationService(null, helper))
            .BuildServiceProvider();
        // The factory chooses on every call, so storing an id between calls changes the result.
        var factory = RegistrationService.GetFactory(provider);

        Assert.IsType<DeviceCodeRegistrationService>(factory());
        helper.StoreAgentControllerId("ac-9");
        Assert.IsType<AssessmentRegistrationService>(factory());
    }

    [Theory]
    [InlineData(false, "Registered")]
    [InlineData(true, "ReadyToAttest")]
    public async Task TryRegisterRetriesUntilAcceptedThenMovesTheState(bool kerberos, string expectedState)
    {
        // One Forbidden then one OK: TryRegister must try again after the refusal and stop at the
        // first success.
        var results = new Queue<ApiResultWrapperDTO<AgentControllerRegisterDTO>>([
            new() { StatusCode = HttpStatusCode.Forbidden },
            new() { StatusCode = HttpStatusCode.OK, Result = new AgentControllerRegisterDTO { ExternalId = "ext-1" } }
        ]);
        var helper = new FakeHelper();
        var environment = new FakeEnvironment { KerberosEnabled = kerberos };
        var stateService = new StateService(environment);
        // With Kerberos on, the first certificate request fails and the second succeeds, so two
        // calls are expected. With it off, no request is made.
        var certificates = new FakeAgentControllerService { ObtainResults = new Queue<bool>([false, true]) };
        var service = new InstanceRegistrationService(() => new FakeRegistration(results), helper, certificates,
            stateService, environment, NullLogger<InstanceRegistrationService>.Instance);

        await service.TryRegister(CancellationToken.None);

        // An empty queue shows exactly two Register calls. A third would throw, because Dequeue on
        // an empty Queue throws InvalidOperationException.
        Assert.Empty(results);
        Assert.Equal("ext-1", helper.GetAgentControllerId());
        Assert.Equal(expectedState, stateService.GetState().AgentControllerState.ToString());
        Assert.Equal(kerberos ? 2 : 0, certificates.ObtainCalls);
    }

    private class FakeRegistration(Queue<ApiResultWrapperDTO<AgentControllerRegisterDTO>> results) : IRegistrationService
    {
        /// <summary>
        /// Each factory call makes a new FakeRegistration, but all of them share one queue, so
        /// answers run in order across retries.
        /// </summary>
        public Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register() => Task.FromResult(results.Dequeue());
    }
}
