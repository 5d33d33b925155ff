/*
 * Owns one gRPC channel to the edge controller and exposes its state, connection and call invoker,
 * so every client and watcher built on this wrapper shares one connection. The address is fixed
 * once in the constructor, and Dispose closes the channel for all of them.
 */
using Grpc.Core;
using Grpc.Net.Client;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.Common.Services;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

public class GrpcChannelWrapper : IGrpcChannelWrapper, IDisposable
{
    private readonly GrpcChannel _channel;

    /// <summary>
    /// SYTETO_EDGE_CONTROLLER_URL overrides the tenant's edge controller address.
    /// </summary>
    public GrpcChannelWrapper(IAgentControllerHelper agentControllerHelper)
    {
        // The environment value wins when set; otherwise the address is derived from the tenant
        // id. Later changes to either have no effect on an existing wrapper.
        var address = Environment.GetEnvironmentVariable("SYTETO_EDGE_CONTROLLER_URL")
            ?? new SytetoUrlService().GetEdgeCtrl(agentControllerHelper.GetTenantId(), "");
        _channel = GrpcChannel.ForAddress(address);
    }

    public ConnectivityState State => _channel.State;

    public Task WaitForStateChangedAsync(ConnectivityState lastObservedState, CancellationToken cancellationToken) =>
        _channel.WaitForStateChangedAsync(lastObservedState, cancellationToken);

    public Task ConnectAsync(CancellationToken cancellationToken) => _channel.ConnectAsync(cancellationToken);

    /// <summary>
    /// Idle, Connecting and Ready count as up; only TransientFailure and Shutdown report the
    /// channel down.
    /// </summary>
    public bool IsChannelDown() => State is ConnectivityState.TransientFailure or ConnectivityState.Shutdown;

    public CallInvoker CreateCallInvoker() => _channel.CreateCallInvoker();

    public void Dispose() => _channel.Dispose();
}
