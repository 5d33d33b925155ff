using Grpc.Core;

namespace Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;

/// <summary>
/// The channel to the edge controller, on which the gRPC clients make their calls.
/// </summary>
public interface IGrpcChannelWrapper
{
    ConnectivityState State { get; }
    Task WaitForStateChangedAsync(ConnectivityState lastObservedState, CancellationToken cancellationToken);
    Task ConnectAsync(CancellationToken cancellationToken);
    bool IsChannelDown();
    CallInvoker CreateCallInvoker();
}
