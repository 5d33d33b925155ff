/*
 * Forwards each gRPC call to whatever CallInvoker the supplied function returns at the moment of
 * the call. The target can then change between calls without rebuilding the clients that use this
 * wrapper.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

// Since the TLS certificate may be updated, this class must construct the CallInvoker dynamically
// to ensure each call is made using the latest TLS certificate
public class WrapperCallInvoker : CallInvoker
{
    private readonly Func<CallInvoker> _getInvoker;

    public WrapperCallInvoker(Func<CallInvoker> getInvoker)
    {
        // The function is required up front because every call depends on it.
        _getInvoker = getInvoker ?? throw new ArgumentNullException(nameof(getInvoker));
    }

    /// <summary>
    /// The function is invoked once per call, so a streaming call keeps using the invoker that
    /// created it even if later calls get a different one.
    /// </summary>
    public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options)
    {
        return _getInvoker().AsyncClientStreamingCall(method, host, options);
    }

    public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options)
    {
        return _getInvoker().AsyncDuplexStreamingCall(method, host, options);
    }

    public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request)
    {
        return _getInvoker().AsyncServerStreamingCall(method, host, options, request);
    }

    public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request)
    {
        return _getInvoker().AsyncUnaryCall(method, host, options, request);
    }

    public override TResponse BlockingUnaryCall<TRequest, TResponse>(Method<TRequest, TResponse> method, string host, CallOptions options, TRequest request)
    {
        return _getInvoker().BlockingUnaryCall(method, host, options, request);
    }
}
