using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Microsoft.Extensions.Logging;
using Syteto.AgentController.Business.Helpers;
using TlsCertificateReportingServiceLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.TlsCertificateReportingService;
using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

/// <summary>
/// Reports the most recently enqueued TLS certificate to the cloud. It retries every minute while a
/// report is pending and otherwise checks hourly. Enqueueing wakes the loop at once.
/// </summary>
public class TlsCertificateReportingService : PeriodicTaskService, ITlsCertificateReportingService
{
    private readonly IAgentControllerService _agentControllerService;
    private readonly ILogger<TlsCertificateReportingService> _logger;

    private X509Certificate2? _cert;
    private bool _needsReporting = false;

    /// <summary>
    /// Access guarded by the lock. When implicitly updating a value, that operation must use a lock.
    /// CurrentCertificate is an exception that can access the value directly via a volatile accessor
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);

    public TlsCertificateReportingService(IAgentControllerService agentControllerService, ILogger<TlsCertificateReportingService> logger) : base(logger)
    {
        _agentControllerService = agentControllerService;
        _logger = logger;
    }

    public override int CurrentPeriodMs()
    {
        // Read without the lock. A stale value only affects how long the next wait lasts.
        if (_needsReporting)
        {
            return (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
        }
        else
        {
            return (int)TimeSpan.FromMinutes(60).TotalMilliseconds;
        }
    }

    protected override string TaskLogName()
    {
        return "TlsCertificateReportingService";
    }

    public X509Certificate2? CurrentCertificate => Volatile.Read(ref _cert);

    /// <summary>
    /// Enqueue a new certificate to report to Syteto Cloud. Any existing certificate will be forgotten if it is not reported
    /// by the background task before this is called again.
    /// </summary>
    /// <param name="newCert">A new X509Certificate to report. If set to null no certificate will be reported.</param>
    public void EnqueueTlsCertificate(X509Certificate2? newCert)
    {
        // existing certificate will be forgotten if it's not reported before the reporting task finishes
        _lock.Wait();
        try
        {
            if (newCert == null)
            {
                if (_needsReporting)
                {
                    LogCertForgotten(_logger, null);
                }

                _needsReporting = false;
                Volatile.Write(ref _cert, null);
            }
            else
            {
                // order of operations matters!
                // we do not want to notify that we must report a certificate before the certificate is ready
                // but if we do so afterwards, the existing report thread might try to process the certificate before
                // we have notified that it needs to be reported
                Volatile.Write(ref _cert, newCert);
                _needsReporting = true;

                LogEnqueuedCert(_logger, newCert.Subject, newCert.Issuer, null);
            }

            // Wakes the reporting loop so a new or cleared certificate is acted on right away, not
            // after the hourly wait.
            CancelDelay();
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// The lock is not held across the network call, so EnqueueTlsCertificate is never blocked by a
    /// slow report. The certificate is captured first and checked again afterwards.
    /// </summary>
    public override async Task RunPeriodicTask()
    {
        await _lock.WaitAsync();
        X509Certificate2? certToReport;
        try
        {
            certToReport = _cert;
        }
        finally
        {
            _lock.Release();
        }

        // With no certificate, nothing is posted, and _needsReporting stays false because a null
        // enqueue clears it.
        if (certToReport != null)
        {
            LogAboutToReport(_logger, certToReport.Subject, certToReport.Issuer, null);

            var reported = await _agentControllerService.PostTlsCertificate(certToReport);

            await _lock.WaitAsync();
            try
            {
                // Don't clear the flag if the certificate has changed or a new one was enqueued during our request
                if (ReferenceEquals(_cert, certToReport))
                {
                    if (reported)
                    {
                        LogReportSuccess(_logger, certToReport.Subject, certToReport.Issuer, null);

                        _needsReporting = false;
                    }
                    else
                    {
                        LogReportFailure(_logger, certToReport.Subject, certToReport.Issuer, null);

                        // Keeps the one-minute retry period until the post succeeds.
                        _needsReporting = true;
                    }
                }
            }
            finally
            {
                _lock.Release();
            }
        }
    }


    #region Logging

    private static readonly Action<ILogger, string, string, Exception?> LogEnqueuedCert =
        LoggerMessage.Define<string, string>(LogLevel.Information,
            EventIdGenerator.Generate<TlsCertificateReportingServiceLogEvents>(TlsCertificateReportingServiceLogEvents
                .EnqueuedCert),
            "TLS certificate reporting task enqueued new certificate to report. Subject: '{CertSubject}' Issuer: '{CertIssuer}'.");

    private static readonly Action<ILogger, string, string, Exception?> LogAboutToReport =
        LoggerMessage.Define<string, string>(LogLevel.Debug,
            EventIdGenerator.Generate<TlsCertificateReportingServiceLogEvents>(TlsCertificateReportingServiceLogEvents.AboutToReport),
            "TLS certificate reporting task attempting to report certificate. Subject: '{CertSubject}' Issuer: '{CertIssuer}'.");

    private static readonly Action<ILogger, string, string, Exception?> LogReportSuccess =
        LoggerMessage.Define<string, string>(LogLevel.Information,
            EventIdGenerator.Generate<TlsCertificateReportingServiceLogEvents>(TlsCertificateReportingServiceLogEvents.ReportSuccess),
            "TLS certificate reporting task successfully reported certificate. Subject: '{CertSubject}' Issuer: '{CertIssuer}'.");

    private static readonly Action<ILogger, string, string, Exception?> LogReportFailure =
        LoggerMessage.Define<string, string>(LogLevel.Warning,
            EventIdGenerator.Generate<TlsCertificateReportingServiceLogEvents>(TlsCertificateReportingServiceLogEvents.ReportFailure),
            "TLS certificate reporting task failed to report certificate. Subject: '{CertSubject}' Issuer: '{CertIssuer}'.");

    private static readonly Action<ILogger, Exception?> LogCertForgotten =
        LoggerMessage.Define(LogLevel.Information,
            EventIdGenerator.Generate<TlsCertificateReportingServiceLogEvents>(TlsCertificateReportingServiceLogEvents.CertForgotten),
            "TLS certificate reporting task was given a null certificate before the previous certificate was reported.");
    #endregion
}
