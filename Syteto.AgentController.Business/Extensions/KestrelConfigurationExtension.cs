/*
 * Sets or clears the Kestrel HTTP endpoint URL at runtime by writing a key on the
 * KestrelConfigurationProvider registered in a configuration root.
 */
using System;
using System.Linq;
using Syteto.AgentController.Business.Services.KestrelConfiguration;
using Microsoft.Extensions.Configuration;

namespace Syteto.AgentController.Business.Extensions;

public static class KestrelConfigurationExtension
{
    public static void SetHttpEndpoint(this IConfigurationRoot root, int? port = null)
    {
        SetHttpEndpoint(root, "Kestrel:Endpoints:Http:Url", port);
    }

    public static void SetHttpEndpoint(this IConfigurationRoot root, string key, int? port = null)
    {
        // That provider must already be in the root, or this throws before any key is written.
        var configProvider = root.Providers.OfType<KestrelConfigurationProvider>().FirstOrDefault()
            ?? throw new InvalidOperationException("KestrelConfigurationProvider could not be found in the configuration root. Ensure it has been registered properly before calling SetHttpEndpoint.");

        if (!port.HasValue)
        {
            // A null port sets the key to null rather than keeping the old URL.
            configProvider.Set(key, null);
            return;
        }

        configProvider.Set(key, $"http://*:{port}");
    }
}
