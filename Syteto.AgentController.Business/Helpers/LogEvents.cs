/*
 * Defines the numeric event ids of the log messages, one nested enum per logging class.
 * EventIdGenerator turns a member into an EventId whose id is the member's value and whose name is
 * enum plus member, so the same numbers repeat across enums and only the name tells them apart.
 * Every enum starts at 1.
 */
namespace Syteto.AgentController.Business.Helpers;

/// <summary>
/// Event ids of the log messages, one enum per service.
/// </summary>
public static class LogEvents
{
    public static class Business
    {
        public enum TlsSyncUpService
        {
            /// <summary>
            /// Later members count up from here, so TlsEnabled is 1 and SyncFailure 5; inserting a
            /// member renumbers those after it and changes their logged ids.
            /// </summary>
            TlsEnabled = 1,
            JobActive,
            ProcessIsStopping,
            GeneralFailure,
            SyncFailure
        }

        public enum PeriodicTaskService
        {
            JobStarted = 1,
            UnhandledException,
            TaskCanceled,
            Awoken,
            BeginDelay
        }

        public enum TlsCertificateReportingService
        {
            EnqueuedCert = 1,
            AboutToReport,
            ReportSuccess,
            ReportFailure,
            CertForgotten
        }

        public enum ManagedTlsCertificateUpdater
        {
            NoManagedTlsHostname = 1,
            SytetoManagedTlsNotEnabled,
            JobActive,
            CertificateObtained,
            ProcessIsStopping,
            TlsConfigurationStep,
            CertificateNeedsRenewal,
            GeneralFailure
        }

        public enum InstanceRegistrationService
        {
            Registered = 1,
            RegistrationFailed,
            RegistrationError,
            AttestationCertificateFailed
        }

        public enum AgentControllerService
        {
            CertificateRequestFailed = 1,
            TlsCertificatePostFailed
        }

        public enum AttestationHelper
        {
            /// <summary>
            /// Used by AttestationHelper's two log messages, ids 1 and 2.
            /// </summary>
            ServiceAccountTokenUnreadable = 1,
            AwsUnavailable
        }
    }
}
