/*
 * Runs a hosted loop that does nothing unless Kerberos attestation is enabled at startup. It then
 * wakes every Frequency milliseconds and reads the current Kerberos attestation key pair from the
 * helper. When less than 20% of that certificate's validity window remains, it asks the agent
 * controller service to obtain a new certificate. Each outcome is logged through predefined
 * LoggerMessage delegates. Cancelling the stopping token during the wait ends the loop, while any
 * other exception in a pass is logged and the loop carries on.
 */
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Syteto.AgentController.Business.Services.BackgroundServices
{
    public class CertificateExpirationMonitor : BackgroundService
    {
        private readonly IAgentControllerHelper _agentControllerHelper;
        private readonly IAgentControllerService _agentControllerService;
        private readonly IEnvironmentService _environmentService;
        private readonly ILogger<CertificateExpirationMonitor> _logger;

        /// <summary>
        /// Default interval of 60 minutes, which is 3,600,000 milliseconds; being
        /// expression-bodied, it is recomputed on each read.
        /// </summary>
        private static int _defaultFrequency => (int)TimeSpan.FromMinutes(60).TotalMilliseconds;
        /// <summary>
        /// Milliseconds passed to Task.Delay between checks; the constructor sets it to the
        /// default, and it can be changed afterwards.
        /// </summary>
        public int Frequency { get; set; }

        /// <summary>
        /// Every delegate here uses EventId 1 and is built once with LoggerMessage.Define; callers
        /// pass a null exception except for the general-failure message.
        /// </summary>
        private static readonly Action<ILogger, Exception> LOGNoCurrentCertificate =
            LoggerMessage.Define(LogLevel.Warning, new EventId(1),
                "Kerberos Attestation Certificate was not found. Will re-check later.");
        private static readonly Action<ILogger, Exception> LOGCertificateNeedsRenewal =
            LoggerMessage.Define(LogLevel.Information, new EventId(1),
                "Current Kerberos Attestation Certificate will soon expire. To avoid service interruptions, it will be automatically renewed.");
        private static readonly Action<ILogger, Exception> LOGCertRenewed =
            LoggerMessage.Define(LogLevel.Information, new EventId(1),
                "Kerberos Attestation Certificate has been renewed.");
        private static readonly Action<ILogger, Exception> LOGCertRenewalFailed =
            LoggerMessage.Define(LogLevel.Error, new EventId(1),
                "Kerberos Attestation Certificate renewal failed.");
        private static readonly Action<ILogger, Exception> LOGJobActive =
           LoggerMessage.Define(LogLevel.Information, new EventId(1),
               "Kerberos Attestation Certificate renewal background process is active.");
        private static readonly Action<ILogger, Exception> LOGProcessIsStopping =
           LoggerMessage.Define(LogLevel.Information, new EventId(1),
               "Kerberos Attestation Certificate renewal background process is stopped.");
        private static readonly Action<ILogger, Exception> LOGGeneralFailure =
           LoggerMessage.Define(LogLevel.Error, new EventId(1),
               "Kerberos Attestation Certificate renewal failed due to an exception.");
        private static readonly Action<ILogger, Exception> LOGKerberosDisabled =
           LoggerMessage.Define(LogLevel.Information, new EventId(1),
               "Kerberos Attestation Certificate renewal background process will not run because Kerberos attestation is not enabled.");

        public CertificateExpirationMonitor(IAgentControllerHelper agentControllerHelper, IAgentControllerService agentControllerService, IEnvironmentService environmentService, ILogger<CertificateExpirationMonitor> logger)
        {
            _agentControllerHelper = agentControllerHelper;
            _agentControllerService = agentControllerService;
            _environmentService = environmentService;
            _logger = logger;
            Frequency = _defaultFrequency;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // KerberosEnabled is read only once, so if it is false the method returns and this
            // service does no further work for the life of the host.
            if (!_environmentService.KerberosEnabled)
            {
                LOGKerberosDisabled(_logger, null);
                return;
            }

            LOGJobActive(_logger, null);
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // The delay runs before each check, so the first check happens one full
                    // Frequency after start; cancellation during the wait surfaces as
                    // TaskCanceledException and stops the loop.
                    await Task.Delay(Frequency, stoppingToken);
                }
                catch (TaskCanceledException)
                {
                    LOGProcessIsStopping(_logger, null);
                    break;
                }
                try
                {
                    // Get the current certificate
                    // If we don't have one, no action required
                    // Otherwise, if its remaining lifespan is less than 20% of the total lifetime
                    // request a new one
                    var keyPair = _agentControllerHelper.GetKerberosAttestationKeyPair();

                    // With no key pair there is nothing to renew, so a warning is logged and the
                    // loop goes back to waiting.
                    if (keyPair == null)
                    {
                        LOGNoCurrentCertificate(_logger, null);
                        continue;
                    }

                    // Both values come from local-time DateTime. For example, a certificate valid
                    // for 10 days gives 14,400 minutes, so the threshold is 2,880 minutes. With 1
                    // day (1,440 minutes) left, 1,440 < 2,880 and renewal is requested.
                    var totalTime = keyPair.PublicKey.NotAfter.Subtract(keyPair.PublicKey.NotBefore);
                    var timeLeft = keyPair.PublicKey.NotAfter.Subtract(DateTime.Now);

                    if (timeLeft.TotalMinutes < (totalTime.TotalMinutes * 0.2))
                    {
                        LOGCertificateNeedsRenewal(_logger, null);

                        // On success, continue skips the failure log. On false, the failure is
                        // logged and the next pass will try again, since the remaining time will
                        // still be under the threshold.
                        if (await _agentControllerService.ObtainCertificate())
                        {
                            LOGCertRenewed(_logger, null);
                            continue;
                        }
                        LOGCertRenewalFailed(_logger, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the helper, the date arithmetic or ObtainCertificate end up
                    // here; the loop keeps going, so a persistent error is logged once per
                    // interval.
                    LOGGeneralFailure(_logger, ex);
                }
            }
        }
    }
}
