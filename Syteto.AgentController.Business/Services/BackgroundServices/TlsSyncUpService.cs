/*
 * Runs a hosted background loop that sends the TLS certificate held by ConfigService to the agent
 * controller service at intervals, but only when the environment reports unmanaged TLS as enabled.
 * Each pass waits first and then posts. The first attempt comes one minute after start. After the
 * first successful post the interval becomes sixty minutes and stays there. A false result or an
 * exception is logged and retried at the current interval, and cancellation during the wait ends
 * the loop.
 */
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using TlsSyncUpLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.TlsSyncUpService;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

public class TlsSyncUpService : BackgroundService
{
  private readonly IAgentControllerService _agentControllerService;
  private readonly IEnvironmentService _environmentService;
  private readonly ILogger<TlsSyncUpService> _logger;

  /// <summary>
  /// Delay in milliseconds before each post attempt. Only a successful post changes it, and only to
  /// the default.
  /// </summary>
  public int Frequency { get; set; }
  /// <summary>
  /// Sixty minutes expressed as milliseconds, which is 3,600,000.
  /// </summary>
  private static int _defaultFrequency => (int)TimeSpan.FromMinutes(60).TotalMilliseconds;
  
  public TlsSyncUpService(IAgentControllerService agentControllerService, IEnvironmentService environmentService, ILogger<TlsSyncUpService> logger)
  {
    _agentControllerService = agentControllerService;
    _environmentService = environmentService;
    _logger = logger;

    Frequency = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
  }

  protected override async Task ExecuteAsync(CancellationToken stoppingToken)
  {
    // When the flag is off, the method returns at once and the hosted service completes without
    // ever posting.
    if (!_environmentService.UnmanagedTlsEnabled)
    {
      LOGTlsEnabled(_logger, null);
      return;
    }

    LOGJobActive(_logger, null);

    while (!stoppingToken.IsCancellationRequested)
    {
      try
      {
        // Because the wait comes before the post, the first attempt happens one Frequency after
        // start rather than immediately.
        await Task.Delay(Frequency, stoppingToken);
      }
      catch (TaskCanceledException)
      {
        LOGProcessIsStopping(_logger, null);
        break;
      }

      try
      {
        // The certificate is read from ConfigService on every pass, so a changed value is sent at
        // the next attempt.
        if (await _agentControllerService.PostTlsCertificate(ConfigService.TlsCertificate!))
        {
          Frequency = _defaultFrequency;
        }
        else
        {
          // A false result leaves Frequency unchanged, so before any success, retries keep coming
          // every minute.
          LOGSyncFailure(_logger, null);
        }
      }
      catch (Exception e)
      {
        // Catching every exception keeps one failed post from ending the loop, and the next pass
        // retries.
        LOGGeneralFailure(_logger, e);
      }
    }
  }

  #region Logging
  /// <summary>
  /// LoggerMessage.Define builds each delegate once, so the message template is not parsed again on
  /// every log call.
  /// </summary>
  private static readonly Action<ILogger, Exception?> LOGTlsEnabled =
      LoggerMessage.Define(LogLevel.Information,
                           EventIdGenerator.Generate(TlsSyncUpLogEvents.TlsEnabled),
                           "Tls certificate sync background process will not run because Tls is not enabled.");
  private static readonly Action<ILogger, Exception?> LOGJobActive =
      LoggerMessage.Define(LogLevel.Information,
                           EventIdGenerator.Generate(TlsSyncUpLogEvents.JobActive),
                           "Tls certificate sync background process is active.");
  private static readonly Action<ILogger, Exception?> LOGProcessIsStopping =
      LoggerMessage.Define(LogLevel.Information,
                           EventIdGenerator.Generate(TlsSyncUpLogEvents.ProcessIsStopping),
                           "Tls certificate sync background process is stopped.");
  private static readonly Action<ILogger, Exception?> LOGGeneralFailure =
      LoggerMessage.Define(LogLevel.Error,
                           EventIdGenerator.Generate(TlsSyncUpLogEvents.GeneralFailure),
                           "Tls certificate sync failed due to an exception.");
  private static readonly Action<ILogger, Exception?> LOGSyncFailure =
      LoggerMessage.Define(LogLevel.Information,
                           EventIdGenerator.Generate(TlsSyncUpLogEvents.SyncFailure),
                           "Tls certificate sync failed.");
  #endregion
}
