using Microsoft.Extensions.Configuration;

namespace Syteto.AgentController.Business.Services.KestrelConfiguration;

/// <summary>
/// In-memory Kestrel settings that the program sets while it runs; Reload keeps them, and Kestrel
/// rebinds its endpoints on the reload.
/// </summary>
public class KestrelConfigurationProvider : ConfigurationProvider
{
}

public class KestrelConfigurationSource : IConfigurationSource
{
    public IConfigurationProvider Build(IConfigurationBuilder builder) => new KestrelConfigurationProvider();
}
