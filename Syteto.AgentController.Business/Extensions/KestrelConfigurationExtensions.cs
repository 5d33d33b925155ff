/*
 * Sets a Kestrel HTTP endpoint URL through the root's registered KestrelConfigurationProvider,
 * using the Http endpoint URL key unless the caller gives another.
 */
using System;
using System.Linq;
using Syteto.AgentController.Business.Services.KestrelConfiguration;
using Microsoft.Extensions.Configuration;


namespace Syteto.AgentController.Business.Extensions;

public static class KestrelConfigurationExtensions
{
    public static void SetHttpEndpoint(this IConfigurationRoot root, int port)
    {
        SetHttpEndpoint(root, "Kestrel:Endpoints:Http:Url", port);
    }
    
    public static void SetHttpEndpoint(this IConfigurationRoot root, string key, int port)
    {
        // Only the first matching provider is used, and it must be registered before this call or
        // the method throws.
        KestrelConfigurationProvider provider = root.Providers.OfType<KestrelConfigurationProvider>().FirstOrDefault();
        if (provider == null)
        {
            throw new InvalidOperationException("KestrelConfigurationProvider could not be found in the configuration root. Ensure it has been registered properly before calling SetHttpEndpoint.");
        }
        if (port == 0)
        {
            // Port 0 passes null to the provider instead of a URL.
            provider.Set(key, null);
            return;
        }
        provider.Set(key, $"http://*:{port}"); // use port as configured
    }
}
