/*
 * Reads the agent controller's switches and TLS settings from environment variables once, when the
 * instance is built. ConfigService, by contrast, reads them again at each call. A switch is on
 * only when its variable parses as boolean true.
 */
using Syteto.AgentController.Business.Services.Interfaces;

namespace Syteto.AgentController.Business.Services;

public class EnvironmentService : IEnvironmentService
{
    public bool KerberosEnabled { get; } = IsTrue("SYTETO_KERBEROS_ATTESTATION_ENABLED");
    public string ManagedTlsHostname { get; } = Environment.GetEnvironmentVariable("SYTETO_MANAGED_TLS_HOSTNAME");
    public bool SytetoManagedTlsEnabled => !string.IsNullOrEmpty(ManagedTlsHostname);
    public bool ManagedTlsRefreshTestingEnabled { get; } = IsTrue("SYTETO_MANAGED_TLS_REFRESH_TESTING_ENABLED");
    public bool CustomerManagedTlsEnabled => _pemPathSet && _keyPathSet;
    /// <summary>
    /// True when exactly one of TLS_PEM_PATH and TLS_KEY_PATH is non-empty; both set or both unset
    /// gives false.
    /// </summary>
    public bool CustomerManagedTlsIncomplete => _pemPathSet != _keyPathSet;
    public bool UnmanagedTlsEnabled => CustomerManagedTlsEnabled;
    public bool MetricsEnabled { get; } = IsTrue("SYTETO_METRICS_ENABLED");

    private readonly bool _pemPathSet = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TLS_PEM_PATH"));
    private readonly bool _keyPathSet = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TLS_KEY_PATH"));

    /// <summary>
    /// bool.TryParse ignores case and surrounding spaces, so " True " counts, while "1", "yes",
    /// empty or unset give false.
    /// </summary>
    private static bool IsTrue(string key) =>
        bool.TryParse(Environment.GetEnvironmentVariable(key), out var value) && value;
}
