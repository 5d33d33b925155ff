/*
 * Adds an HTTPS endpoint to an existing Kestrel configuration provider, pointing it at a
 * certificate file and its key file. It does so only when both files exist and such a provider is
 * registered; any failed check prints a message and leaves configuration unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;

namespace Syteto.AgentController.Business.Services;

public static class KestrelConfig
{
    public static void AddHttpsConfiguration(IConfigurationRoot configurationRoot, string keyPath, string path)
    {
        // Both files are checked before anything is written, so a missing file never leaves a
        // half-configured endpoint.
        if (!File.Exists(keyPath))
        {
            Console.WriteLine("Skipping Https Configuration on Kestrel due to missing keyPath.");
            return;
        }

        if (!File.Exists(path))
        {
            Console.WriteLine("Skipping Https Configuration on Kestrel due to missing path.");
            return;
        }

        // Only the first matching provider receives the values.
        var configurationProvider = configurationRoot.Providers
            .OfType<KestrelConfiguration.KestrelConfigurationProvider>().FirstOrDefault();

        if (configurationProvider is null)
        {
            Console.WriteLine("Skipping Https Configuration on Kestrel due to missing Kestrel Configuration Provider.");
            return;
        }

        if (configurationRoot.GetSection("Kestrel") is null)
        {
            Console.WriteLine("Skipping Https Configuration on Kestrel due missing Kestrel section.");
            return;
        }
        configurationProvider.Set(
            "Kestrel:Endpoints:Https:Url",
            $"https://*:{ConfigService.GetPorts().Https}");
        configurationProvider.Set(
            "Kestrel:Endpoints:Https:Certificate:KeyPath",
            keyPath);
        configurationProvider.Set(
            "Kestrel:Endpoints:Https:Certificate:Path",
            path);

        // Reloading raises the root's change notification so that listeners see the new endpoint.
        configurationRoot.Reload();
    }
}
