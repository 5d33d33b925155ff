/*
 * Pushes the customer-managed TLS certificate from ConfigService to the agent controller service
 * as a hosted background loop, but only when the environment enables customer-managed TLS.
 * Attempts start one minute apart, and after the first successful post the interval becomes one
 * hour for the rest of the run. Failed posts and exceptions are logged and the loop carries on.
 * Cancelling the stopping token during the wait ends the loop.
 */
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using static Syteto.AgentController.Business.Helpers.LogEvents.Business;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

public class CustomerManagedTlsCertSyncService : BackgroundService
{
    /// <summary>
    /// Cached LoggerMessage delegates are built once, so message templates are not parsed on every
    /// call. Each takes the logger and an optional exception.
    /// </summary>
    private static readonly Action<ILogger, Exception?> LogCustomerManagedTlsIsDisabled =
        LoggerMessage.Define(LogLevel.Information,
                             EventIdGenerator.Generate(LogEvents.Business.TlsSyncUpService.TlsEnabled),
                             "Customer-managed TLS is disabled. Not syncing customer-managed TLS certificate.");
    private static readonly Action<ILogger, Exception?> LogSyncJobIsActive =
        LoggerMessage.Define(LogLevel.Information,
                             EventIdGenerator.Generate(LogEvents.Business.TlsSyncUpService.JobActive),
                             "Customer-managed TLS certificate sync service is active.");
    private static readonly Action<ILogger, Exception?> LogSyncJobIsStopping =
        LoggerMessage.Define(LogLevel.Information,
                             EventIdGenerator.Generate(LogEvents.Business.TlsSyncUpService.ProcessIsStopping),
                             "Customer-managed TLS certificate sync service is stopping.");
    private static readonly Action<ILogger, Exception?> LogGeneralFailure =
        LoggerMessage.Define(LogLevel.Error,
                             EventIdGenerator.Generate(LogEvents.Business.TlsSyncUpService.GeneralFailure),
                             "Customer-managed TLS certificate sync failed due to an exception.");
    private static readonly Action<ILogger, Exception?> LogSyncFailure =
        LoggerMessage.Define(LogLevel.Information,
                             EventIdGenerator.Generate(LogEvents.Business.TlsSyncUpService.SyncFailure),
                             "Customer-managed TLS certificate sync failed.");
    
    private readonly IAgentControllerService _agentControllerService;
    private readonly IEnvironmentService _environmentService;
    private readonly ILogger<CustomerManagedTlsCertSyncService> _logger;
    /// <summary>
    /// 60 minutes is 3,600,000 ms, well within int range. Being expression-bodied, it is recomputed
    /// on each read.
    /// </summary>
    private static int _defaultFrequency => (int)TimeSpan.FromMinutes(60).TotalMilliseconds;
    /// <summary>
    /// The delay in milliseconds before each post attempt. It is read fresh on every iteration, so
    /// a change takes effect at the next wait.
    /// </summary>
    public int Frequency { get; set; }
    
    public CustomerManagedTlsCertSyncService(IAgentControllerService agentControllerService,
                                             IEnvironmentService environmentService,
                                             ILogger<CustomerManagedTlsCertSyncService> logger)
    {
        _agentControllerService = agentControllerService;
        _environmentService = environmentService;
        _logger = logger;
        // Starting at 60,000 ms puts the first attempt one minute after start, and failed attempts
        // retry every minute until one succeeds.
        Frequency = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // This is checked only once, at startup. If it is disabled, ExecuteAsync returns and the
        // service does no further work.
        if (!_environmentService.CustomerManagedTlsEnabled)
        {
            LogCustomerManagedTlsIsDisabled(_logger, null);
            return;
        }
        
        LogSyncJobIsActive(_logger, null);
        
        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                // Waiting before posting means the first post comes after a full interval, not
                // immediately. Cancellation here throws TaskCanceledException, which is caught
                // below to leave the loop.
                await Task.Delay(Frequency, stoppingToken);
            }
            catch (TaskCanceledException)
            {
                LogSyncJobIsStopping(_logger, null);
                break;
            }

            try
            {
                if (await _agentControllerService
                         .PostTlsCertificate(ConfigService.CustomerManagedTlsCertificate))
                {
                    // After a success, the interval stays at 3,600,000 ms. Later failures do not
                    // bring back one-minute retries.
                    Frequency = _defaultFrequency;
                }
                else
                {
                    // A false result leaves Frequency unchanged. Before any success, the next try
                    // comes in one minute; after a success, in one hour.
                    LogSyncFailure(_logger, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the post is logged and swallowed, so the loop keeps running
                // at its current interval.
                LogGeneralFailure(_logger, ex);
            }
        }
        
    }
}
