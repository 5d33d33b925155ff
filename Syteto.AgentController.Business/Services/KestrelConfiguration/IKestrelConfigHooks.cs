namespace Syteto.AgentController.Business.Services.KestrelConfiguration;

public interface IKestrelConfigHooks
{
    /// <summary>
    /// Serves HTTPS with the certificate and key at these paths.
    /// </summary>
    void AddHttpsConfiguration(string keyPath, string certPath);
}
