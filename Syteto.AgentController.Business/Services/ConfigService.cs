using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Services;

public record Ports(int Http, int Https);

/// <summary>
/// Settings read from the environment at the time of the call.
/// </summary>
public static class ConfigService
{
    /// <summary>
    /// Null when SYTETO_HTTP_PORT_DISABLED is unset or not a boolean.
    /// </summary>
    public static bool? HttpPortDisabled() =>
        bool.TryParse(Environment.GetEnvironmentVariable("SYTETO_HTTP_PORT_DISABLED"), out var disabled) ? disabled : null;

    public static Ports GetPorts() => new(
        int.TryParse(Environment.GetEnvironmentVariable("SYTETO_HTTP_PORT"), out var http) ? http : 8080,
        int.TryParse(Environment.GetEnvironmentVariable("SYTETO_HTTPS_PORT"), out var https) ? https : 8443);

    /// <summary>
    /// The customer certificate at TLS_PEM_PATH; null when the path is unset or the file missing.
    /// </summary>
    public static X509Certificate2 CustomerManagedTlsCertificate
    {
        get
        {
            var path = Environment.GetEnvironmentVariable("TLS_PEM_PATH");
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : X509Certificate2.CreateFromPem(File.ReadAllText(path));
        }
    }

    public static X509Certificate2 TlsCertificate => CustomerManagedTlsCertificate;
}
