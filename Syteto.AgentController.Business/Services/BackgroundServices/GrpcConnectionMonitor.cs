using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Grpc.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Syteto.AgentController.Business.Services.BackgroundServices
{
    /// <summary>
    /// Every 30 seconds, waits for the channel state to move off the last seen state and reconnects
    /// when it lands on Idle, TransientFailure or Shutdown.
    /// </summary>
    public class GrpcConnectionMonitor : BackgroundService
    {
        private readonly IGrpcChannelWrapper _grpcChannel;
        private readonly ILogger<GrpcConnectionMonitor> _logger;

        /// <summary>
        /// 30 seconds in milliseconds is 30,000.
        /// </summary>
        private static int _defaultFrequency => (int)TimeSpan.FromSeconds(30).TotalMilliseconds;
        public int Frequency { get; set; }

        private static readonly Action<ILogger, Exception> LOGProcessIsStopping =
           LoggerMessage.Define(LogLevel.Information, new EventId(1),
               "Grpc Connection Monitor background process is stopped.");

        private static readonly Action<ILogger, string, Exception> LogChannelDownState =
            LoggerMessage.Define<string>(LogLevel.Warning, new EventId(1, "GrpcConnectionMonitor"), 
                "gRPC Connection is down. State changed to {NewState}. Trying to reconnect.");

        private readonly Action<ILogger, RpcException> LogRPCException =
            LoggerMessage.Define(LogLevel.Error, new EventId(1, "GrpcConnectionMonitor"),
            "gRPC Connection is down. RpcException: ");

        private readonly Action<ILogger, Exception> LogException =
            LoggerMessage.Define(LogLevel.Error, new EventId(1, "GrpcConnectionMonitor"),
                "gRPC Connection error occurred. Exception: ");

        public GrpcConnectionMonitor(IGrpcChannelWrapper grpcChannel, ILogger<GrpcConnectionMonitor> logger)
        {
            _grpcChannel = grpcChannel;
            _logger = logger;
            Frequency = _defaultFrequency;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // Keep track of the last observed state we are monitor changes from here
            // hence the initial state is the current state until otherwise
            ConnectivityState lastObservedState = _grpcChannel.State;

            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // A state change during the delay is not lost; the wait below compares against
                    // the remembered state, not the state at wait time.
                    await Task.Delay(Frequency, stoppingToken);
                }
                catch (TaskCanceledException)
                {
                    LOGProcessIsStopping(_logger, null);
                    break;
                }
                try
                {
                    // Wait for the connection state to change from the state we saw last time
                    await _grpcChannel.WaitForStateChangedAsync(lastObservedState, stoppingToken);

                    // Check the current state to determine how to react
                    ConnectivityState state = _grpcChannel.State;

                    if (state == ConnectivityState.Idle ||
                        state == ConnectivityState.TransientFailure ||
                        state == ConnectivityState.Shutdown)
                    {
                        // We lost the connection attempt to reconnect.
                        LogChannelDownState(_logger, state.ToString(), null);
                        // Reconnect uses the stopping token, so shutdown interrupts an attempt
                        // that is still in progress.
                        await _grpcChannel.ConnectAsync(stoppingToken);
                    }

                    // we've processed this state change, set the last observed state
                    // to the current state and wait for our next state change
                    lastObservedState = _grpcChannel.State;
                }
                catch (RpcException ex)
                {
                    LogRPCException(_logger, ex);
                }
                catch (Exception ex)
                {
                    LogException(_logger, ex);
                }
            }
        }
    }
}
