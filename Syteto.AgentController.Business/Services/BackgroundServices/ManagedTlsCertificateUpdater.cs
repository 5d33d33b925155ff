using System.Security.Cryptography.X509Certificates;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using ManagedTlsCertificateUpdaterLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.ManagedTlsCertificateUpdater;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Syteto.AgentController.Business.Services.KestrelConfiguration;
using Syteto.AgentController.Business.Services.PKI.Interfaces;
using Syteto.AgentController.Business.Services.StateService.Interfaces;
using Syteto.AgentController.Business.States;
using Syteto.Common.Utils;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

/// <summary>
/// Background service that keeps the managed TLS certificate current. It fetches one when none is
/// stored, renews it once too little of its lifetime remains, installs it into Kestrel and hands
/// the leaf certificate to the reporting service. It does nothing at all unless managed TLS is
/// enabled and a hostname is set.
/// </summary>
public class ManagedTlsCertificateUpdater : BackgroundService
{
    // constant to faciliate testing and monitoring for exceptional tasks
    public const int RetryAsap = 250;          // 0.25 seconds; used to check again soon while the Agent Controller is not yet registered
    /// <summary>
    /// The loop waits this long between checks after a success, whether or not a renewal happened.
    /// </summary>
    public const int RetryNormally = 240000;   // 4 minutes; should easily pull a new certificate before expiration on a one-hour cert, and might take two tries on a five minute cert.
    public const int RetryUrgently = 30000;    // 30 seconds

    /// <summary>
    /// Failure backoff starts near this value and grows by BackoffFactor per consecutive failure,
    /// capped at MaxBackoff. For example, 2s, then about 3s, then about 4.5s, each varied by up to
    /// JitterRatio.
    /// </summary>
    public static readonly TimeSpan InitialBackoff = TimeSpan.FromSeconds(2);
    public static readonly TimeSpan MaxBackoff = TimeSpan.FromSeconds(60);
    public const double BackoffFactor = 1.5;
    public const double DefaultJitterRatio = 0.2;

    private readonly ICertificateService _certificateService;
    private readonly IStateService _stateService;
    private readonly IAgentControllerService _agentControllerService;
    private readonly ITlsCertificateReportingService _tlsCertReportingService;
    private readonly IEnvironmentService _environmentService;
    private readonly ILogger<ManagedTlsCertificateUpdater> _logger;
    private readonly IAgentControllerHelper _agentControllerHelper;
    private readonly IKestrelConfigHooks _kestrelConfigHooks;

    // Adjustable frequency setting for the background task execution
    public int Frequency { get; set; }

    /// <summary>
    /// Reset to zero on any successful pass and incremented once per failed pass. It is the attempt
    /// number fed to the backoff calculation.
    /// </summary>
    public int ConsecutiveFailures => _consecutiveFailures;
    private int _consecutiveFailures = 0;

    /// <summary>
    /// Must be assigned before the first failure, because ApplyBackoffFrequency passes it straight
    /// to the jitter calculation and the initializer leaves it null.
    /// </summary>
    public Random RandomGenerator { get; set; } = null!;
    public double JitterRatio { get; set; } = DefaultJitterRatio;

    public ManagedTlsCertificateUpdater(
        ICertificateService certificateService, IStateService stateService,
        IAgentControllerService agentControllerService,
        ITlsCertificateReportingService tlsCertificateReportingService, IEnvironmentService environmentService,
        ILogger<ManagedTlsCertificateUpdater> logger, IAgentControllerHelper agentControllerHelper,
        IKestrelConfigHooks kestrelConfigHooks)
    {
        _certificateService = certificateService;
        _stateService = stateService;
        _agentControllerService = agentControllerService;
        _tlsCertReportingService = tlsCertificateReportingService;
        _environmentService = environmentService;
        _logger = logger;
        _agentControllerHelper = agentControllerHelper;
        _kestrelConfigHooks = kestrelConfigHooks;

        Frequency = RetryNormally;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        if (!_environmentService.SytetoManagedTlsEnabled)
        {
            LogSytetoManagedTlsNotEnabled(_logger, null);
    
            return;
        }
        
        if (string.IsNullOrEmpty(_environmentService.ManagedTlsHostname))
        {
            LogNoManagedTlsHostname(_logger, null);

            return;
        }

        LogJobActive(_logger, null);

        // ExecuteOnce runs before the first delay, so a certificate is requested as soon as the
        // agent is registered rather than after one period.
        while (!stoppingToken.IsCancellationRequested)
        {
            await ExecuteOnce();

            try
            {
                // Frequency is reread every iteration, so the value set by the preceding
                // ExecuteOnce decides how long this wait is.
                await Task.Delay(Frequency, stoppingToken);
            }
            catch (TaskCanceledException)
            {
                break;
            }
        }

        // The loop only exits on cancellation, so the second branch is reached only if the token
        // was never set.
        var reason = stoppingToken.IsCancellationRequested ? "Cancellation was requested" : "Execution completed";
        var agentState = _stateService.GetState();
        var stateValue = agentState?.AgentControllerState.ToString() ?? "Unknown";

        LogProcessIsStopping(_logger, reason, stateValue, null);
    }
    
    /// <summary>
    /// Runs one check-and-renew pass and sets Frequency for the next wait. It is public so it can
    /// be driven directly without the delay loop. Exceptions are caught here and turned into
    /// backoff, so they never end the loop.
    /// </summary>
    public async Task ExecuteOnce()
    {
        // Don't try to do anything until the Agent Controller is registered. All calls to Syteto Cloud will fail.
        var agentState = _stateService.GetState();
        // Before registration, polling every 250 ms keeps startup latency low. This path does not
        // count as a failure and does not touch the backoff counter.
        if (agentState is not (RegisteredState or ReadyToAttestState))
        {
            Frequency = RetryAsap;

            return;
        }

        try
        {
            // If there is no existing certificate, the container just started and we need to immediately fetch a certificate
            // Otherwise, check if the certificate is expired (or close to), if so get a new one
            var existingCertChainWithKey = _agentControllerHelper.GetManagedTlsKeyPair();
            // A missing key pair short-circuits the renewal check, so CertificateNeedsRenewal is
            // never given null.
            if (existingCertChainWithKey == null || CertificateNeedsRenewal(existingCertChainWithKey))
            {
                var result = await ObtainAndInstallNewCertificate();

                if (result.IsSuccess)
                {
                    _consecutiveFailures = 0;
                    Frequency = RetryNormally;
                }
                else
                {
                    LogGeneralFailureVerbose(_logger, result.ErrorMessage, null);

                    ApplyBackoffFrequency();
                }
            }
            else
            {
                // On restart a stored certificate can exist while the reporting service holds
                // nothing. This re-enqueues the leaf so it still gets reported, without obtaining
                // a new certificate.
                if (_tlsCertReportingService.CurrentCertificate == null && existingCertChainWithKey.ManagedTlsCertificateChain != null)
                {
                    // we don't already have a certificate to report, get to reporting it
                    var leafCertificate = LeafCertificateExtractor.ExtractLeafCertificate(existingCertChainWithKey.ManagedTlsCertificateChain);
                    if (leafCertificate != null)
                    {
                        _tlsCertReportingService.EnqueueTlsCertificate(leafCertificate);
                    }
                }

                _consecutiveFailures = 0;
                Frequency = RetryNormally;
            }
        }
        catch (Exception e)
        {
            LogGeneralFailure(_logger, e);
            
            ApplyBackoffFrequency();
        }
    }

    /// <summary>
    /// Increments the failure count before computing the delay, so the first failure uses attempt
    /// 1.
    /// </summary>
    private void ApplyBackoffFrequency()
    {
        _consecutiveFailures++;
        var backoff = RetryAndWait.CalculateBackoffWithJitter(
            InitialBackoff,
            MaxBackoff,
            BackoffFactor,
            _consecutiveFailures,
            JitterRatio,
            RandomGenerator
        );

        Frequency = (int)backoff.TotalMilliseconds;
    }

    /// <summary>
    /// Order matters: files are written and Kestrel is reconfigured inside the temp directory
    /// scope, and only afterwards is the key pair stored. If installation throws, nothing is
    /// stored, and the next pass sees the old or missing pair and tries again.
    /// </summary>
    private async Task<Result<ManagedTlsKeyPair>> ObtainAndInstallNewCertificate()
    {
        var certChainWithKeyResult = await _agentControllerService.ObtainManagedTlsCertificate();
        if (certChainWithKeyResult.IsFailure)
        {
            return certChainWithKeyResult;
        }

        LogCertificateObtained(_logger, null);

        var certChainWithKey = certChainWithKeyResult.Data;

        // The key and certificate files exist only for the duration of this callback.
        // AddHttpsConfiguration must consume them before the directory goes away.
        FilesystemHelper.WithTempDirectory(tempPath =>
        {
            var keyFilePath = Path.Combine(tempPath, "tls.key");
            var certFilePath = Path.Combine(tempPath, "tls.crt");

            _certificateService.WriteCertificateFilesToDisk(certChainWithKey.ManagedTlsCertificateChain, certChainWithKey.PrivateKey, keyFilePath, certFilePath);
            
            LogTlsConfigurationStep(_logger, "TLS certificate has been saved to directory.", null);

            _kestrelConfigHooks.AddHttpsConfiguration(keyFilePath, certFilePath);

            LogTlsConfigurationStep(_logger, "HTTPS configuration with the new certificate has been added with Kestrel configuration source.", null);

            // we intentionally extract this certificate from the cert chain instead of using the file we read from disk
            // this is because the actual certificate in the Kestrel stack may be a mangled version of it by the Kestrel WebServer
            // if we only have a self-signed certificate (no IdP), Kestrel overwrites the subject name
            // In order to still only send exactly the same bytes as the EdgeSidecar sees when connecting, we need to obtain it from the chain directly.
            var cert = LeafCertificateExtractor.ExtractLeafCertificate(certChainWithKey.ManagedTlsCertificateChain);
            _tlsCertReportingService.EnqueueTlsCertificate(cert);
        });

        // Update the certificate after we've attempted to set them up
        // Now that we've successfully obtained a certificate push it to be stored in the state
        _agentControllerHelper.SetManagedTlsKeyPair(certChainWithKeyResult.Data);

        return certChainWithKeyResult;
    }

    private bool CertificateNeedsRenewal(ManagedTlsKeyPair certChainWithKey)
    {
        // Re-issue the certificate once less than 20% of its total lifetime remains. For a 12-hour certificate, that's 2 hours 24 minutes
        // If testing certificate refreshing is enabled, a much higher remaining percentage triggers renewal
        var renewalPercent = _environmentService.ManagedTlsRefreshTestingEnabled ? 99.85119047619048 : 20.0;
        var remainingTime =
            LeafCertificateExtractor.ExtractLeafCertificate(certChainWithKey.ManagedTlsCertificateChain).GetRemainingValidityPercentage();
        // Example: with a 12-hour certificate and 20%, renewal starts once under 2h24m remains,
        // well ahead of the 4-minute poll.
        if (remainingTime < renewalPercent)
        {
            LogCertificateNeedsRenewal(_logger, null);
            
            return true;
        }

        return false;
    }

    #region Logging

    public enum Outcome
    {
        Continue,
        Terminate
    }

    private static readonly Action<ILogger, Exception?> LogNoManagedTlsHostname =
        LoggerMessage.Define(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.NoManagedTlsHostname),
            "No managed TLS hostname specified. Not enabling Syteto-managed TLS.");

    private static readonly Action<ILogger, Exception?> LogSytetoManagedTlsNotEnabled =
        LoggerMessage.Define(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.SytetoManagedTlsNotEnabled),
            "Syteto-managed TLS not enabled.");

    private static readonly Action<ILogger, Exception?> LogJobActive = LoggerMessage.Define(LogLevel.Information,
        EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(ManagedTlsCertificateUpdaterLogEvents.JobActive),
        "Starting Syteto-managed TLS certificate updating job.");

    private static readonly Action<ILogger, Exception?> LogCertificateObtained =
        LoggerMessage.Define(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.CertificateObtained),
            "Obtained an Syteto-managed TLS certificate.");

    private static readonly Action<ILogger, string, string, Exception?> LogProcessIsStopping =
        LoggerMessage.Define<string, string>(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.ProcessIsStopping),
            "Syteto-managed TLS certificate updating job stopped. Reason: {Reason}. Agent Controller state: {State}.");

    private static readonly Action<ILogger, string, Exception?> LogTlsConfigurationStep =
        LoggerMessage.Define<string>(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.TlsConfigurationStep), "{ConfigurationStep}");

    private static readonly Action<ILogger, Exception?> LogCertificateNeedsRenewal =
        LoggerMessage.Define(LogLevel.Information,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(
                ManagedTlsCertificateUpdaterLogEvents.CertificateNeedsRenewal),
            "Current Syteto-managed TLS Certificate will soon expire. To avoid service interruptions, it will be automatically renewed.");

    private static readonly Action<ILogger, Exception?> LogGeneralFailure =
        LoggerMessage.Define(LogLevel.Error,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(ManagedTlsCertificateUpdaterLogEvents.GeneralFailure),
            "Syteto-managed TLS Certificate issuance failed due to an exception.");

    private static readonly Action<ILogger, string, Exception?> LogGeneralFailureVerbose =
        LoggerMessage.Define<string>(LogLevel.Error,
            EventIdGenerator.Generate<ManagedTlsCertificateUpdaterLogEvents>(ManagedTlsCertificateUpdaterLogEvents.GeneralFailure),
            "Syteto-managed TLS certificate issuance failed: {Reason}");

    #endregion
}
