using System;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace Syteto.AgentController.Business.Services.KestrelConfiguration;

/// <summary>
/// Defines a wrapper interface to allow Kestrel configuration to be set explicitly as opposed to from configuration files.
/// Necessary because .NET does allow arguments to be passed via the command line, but required arguments like the port number cannot be be defined after initialization.
/// </summary>
public interface IKestrelServerOptionsWrapper
{
    /// <summary>
    /// Sets host and port number for a future Kestrel server.
    /// </summary>
    /// <param name="port">The number of the port required by the Kestrel server.</param>
    /// <param name="configure">A delegate to configure the <see cref="Microsoft.AspNetCore.Server.Kestrel.Core.ListenOptions"/>.</param>
    void ListenAnyIP(int port, Action<ListenOptions> configure);
}
