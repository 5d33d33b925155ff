using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Syteto.AgentController.Business.Models;

namespace Syteto.AgentController.Business.Helpers;

/// <summary>
/// Helper class for managing HTTPS configuration in the Agent Controller.
/// </summary>
/// <remarks>
/// HttpsConfiguration instances are immutable, and the HttpsConfiguration constructor
/// makes a defensive copy of the provided certificate chain.
/// </remarks>
internal sealed class HttpsConfiguration
{
    public readonly X509Certificate2Collection CertChainWithKey = null;
    public readonly SslServerAuthenticationOptions SslOptions = null;

    public HttpsConfiguration()
    {
    }

    public HttpsConfiguration(TlsCertChainWithKey certChain)
    {
        if (certChain == null)
        {
            CertChainWithKey = null;
            SslOptions = null;
            return;
        }

        CertChainWithKey = certChain.CopyInner();
        // Built from the copy held in this instance, so the options always match CertChainWithKey.
        SslOptions = BuildSslServerAuthenticationOptions(CertChainWithKey);
    }

    private static SslServerAuthenticationOptions BuildSslServerAuthenticationOptions(X509Certificate2Collection certChainWithKey)
    {
        var leafCert = LeafCertificateExtractor.ExtractLeafCertificate(certChainWithKey);

        return new SslServerAuthenticationOptions
        {
            ServerCertificateContext = SslStreamCertificateContext.Create(leafCert, certChainWithKey, true)
        };
    }
}

/// <summary>
/// Helper class for managing HTTPS configuration in the Agent Controller.
/// </summary>
public static class HttpsConfigurationHelper
{
    /// <summary>
    /// Readers get the whole configuration through one reference, so a swap never pairs one chain
    /// with another chain's SslOptions.
    /// </summary>
    private static volatile HttpsConfiguration _currentConfig = new HttpsConfiguration();

    public static void Reset()
    {
        // After a reset both getters return null until UseNewTlsCertificate is called.
        _currentConfig = new HttpsConfiguration();
    }

    public static void UseNewTlsCertificate(TlsCertChainWithKey certChainWithKey)
    {
        // A null argument clears the configuration just like Reset.
        _currentConfig = new HttpsConfiguration(certChainWithKey);
    }

    public static X509Certificate2Collection GetCurrentServerCertificateChain()
    {
        return _currentConfig.CertChainWithKey;
    }

    public static SslServerAuthenticationOptions GetCurrentSslAuthenticationOptions()
    {
        return _currentConfig.SslOptions;
    }
}
