/*
 * Lets code that receives its configuration through dependency injection add an HTTPS endpoint via
 * KestrelConfig, as Program.cs does at startup.
 */
using Microsoft.Extensions.Configuration;

namespace Syteto.AgentController.Business.Services.KestrelConfiguration;

public class KestrelConfigHooks : IKestrelConfigHooks
{
    private readonly IConfigurationRoot _configurationRoot;

    public KestrelConfigHooks(IConfiguration configuration)
    {
        // Throws InvalidCastException unless the injected configuration is a configuration root.
        _configurationRoot = (IConfigurationRoot)configuration;
    }

    public void AddHttpsConfiguration(string keyPath, string certPath) =>
        KestrelConfig.AddHttpsConfiguration(_configurationRoot, keyPath, certPath);
}
