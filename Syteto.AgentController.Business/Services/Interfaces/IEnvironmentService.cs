/*
 * Declares the feature switches the agent controller reads: Kerberos, several TLS certificate
 * modes, a managed TLS hostname, and metrics.
 */
namespace Syteto.AgentController.Business.Services.Interfaces;

/// <summary>
/// The feature settings, read once at start.
/// </summary>
public interface IEnvironmentService
{
    bool KerberosEnabled { get; }
    bool SytetoManagedTlsEnabled { get; }
    /// <summary>
    /// The only setting that is text rather than a flag.
    /// </summary>
    string ManagedTlsHostname { get; }
    bool ManagedTlsRefreshTestingEnabled { get; }
    bool CustomerManagedTlsEnabled { get; }
    bool CustomerManagedTlsIncomplete { get; }
    bool UnmanagedTlsEnabled { get; }
    bool MetricsEnabled { get; }
}
