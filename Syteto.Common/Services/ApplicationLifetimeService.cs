/*
 * Registers an ApplicationStopping callback at host start that stops the HTTP and gRPC health
 * reporters, waits, then flushes the static Serilog logger; StopAsync does nothing, so all
 * shutdown work happens in that callback.
 */
using Syteto.Common.Web;
using Microsoft.Extensions.Hosting;
using Serilog;

namespace Syteto.Common.Services;

/// <summary>
/// Injectable Lifecycle service class (used for shutdowns and initializations)
/// </summary>
public class ApplicationLifetimeService(IHostApplicationLifetime applicationLifetime, int sleepTime = 25000) : IHostedService
{
    private readonly IHostApplicationLifetime _applicationLifetime = applicationLifetime;
    private readonly int _sleepTime = sleepTime;

    /// <summary>
    /// Method for catching application starting up activities
    /// </summary>
    public Task StartAsync(CancellationToken cancellationToken)
    {
        _applicationLifetime.ApplicationStopping.Register(() =>
        {
            Log.Information("Application is shutting down, instructing Health endpoint to stop...");
            HealthReporter.Stop();
            GrpcHealthReporter.Stop();

            // Blocks the thread raising ApplicationStopping for _sleepTime milliseconds (25000 by
            // default) after both reporters stop. Anything logged during the wait is still written
            // because the logger closes only afterwards.
            Thread.Sleep(_sleepTime);
            Log.CloseAndFlush();
        });
            
        return Task.CompletedTask;
    }
        
    public Task StopAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
