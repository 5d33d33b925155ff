/*
 * Shared helpers for the tests. They include loopback port picking, polling, reading the health
 * answer, in-process hosts for the cloud and AWS metadata endpoints, and AgentControllerHost,
 * which runs the real Program. AgentControllerHost sets process-wide environment variables that
 * Program reads. For that reason the assembly attribute turns off parallel test runs, so two hosts
 * do not overwrite each other's settings.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Syteto.Stubs.Cloud;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syteto.AgentController.Tests;

public static class Support
{
    public static int FreePort()
    {
        // Port 0 asks the OS for any free port. The listener is disposed when the method returns,
        // so the port is free again for the caller to bind.
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>
    /// Polls until the condition holds, or fails after the timeout.
    /// </summary>
    public static async Task<T> WaitFor<T>(Func<Task<T>> probe, Func<T, bool> condition, int timeoutSeconds = 20)
    {
        var deadline = DateTime.UtcNow.AddSeconds(timeoutSeconds);
        while (true)
        {
            var value = await probe();
            // The probe runs at least once, even with a zero timeout. At the deadline the last
            // value is returned rather than thrown, so the caller's assertion reports the failure.
            if (condition(value) || DateTime.UtcNow > deadline)
            {
                return value;
            }

            // Probes are 200 ms apart, so a 5-second timeout allows about 25 probes.
            await Task.Delay(200);
        }
    }

    /// <summary>
    /// The health answer as AgentControllerHealthReporter writes it after InitService.
    /// </summary>
    public static async Task<(int Code, JsonElement Body)> WriteHealth()
    {
        var context = new Microsoft.AspNetCore.Http.DefaultHttpContext();
        // DefaultHttpContext's default body is a stream that discards writes, so a MemoryStream is
        // needed to read back what WriteResponse wrote.
        context.Response.Body = new MemoryStream();
        await Business.AgentControllerHealthReporter.WriteResponse(context,
            new Microsoft.Extensions.Diagnostics.HealthChecks.HealthReport(new Dictionary<string, Microsoft.Extensions.Diagnostics.HealthChecks.HealthReportEntry>(), TimeSpan.Zero));
        // Rewind to the start, or JsonDocument would parse from the end of the written data.
        context.Response.Body.Position = 0;
        return (context.Response.StatusCode, JsonDocument.Parse(context.Response.Body).RootElement);
    }

    public static async Task<(HttpStatusCode Code, JsonElement Body)> GetHealth(HttpClient client)
    {
        var response = await client.GetAsync("/health");
        // The body is parsed as JSON whatever the status code, so a 401 answer must still carry a
        // JSON body.
        return (response.StatusCode, JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement);
    }
}

/// <summary>
/// The cloud stand-in on free loopback ports, in this process.
/// </summary>
public sealed class CloudStandInHost : IAsyncDisposable
{
    public string GrpcUrl { get; }
    public string ApiUrl { get; }
    public WebApplication App { get; }
    /// <summary>
    /// Resolved from the running app's services each time, so tests see the live registry.
    /// </summary>
    public Registry Registry => (Registry)App.Services.GetService(typeof(Registry));

    public CloudStandInHost(string deviceCode = null, string agentControllerId = null, string certificateLifetime = "01:00:00",
        string grpcUrl = null)
    {
        GrpcUrl = grpcUrl ?? $"http://127.0.0.1:{Support.FreePort()}";
        ApiUrl = $"http://127.0.0.1:{Support.FreePort()}";
        // Settings go in as command-line style arguments under the StandIn section.
        App = CloudStandIn.Build([$"--StandIn:GrpcUrl={GrpcUrl}", $"--StandIn:ApiUrl={ApiUrl}", $"--StandIn:DeviceCode={deviceCode}",
            $"--StandIn:AgentControllerId={agentControllerId}", $"--StandIn:CertificateLifetime={certificateLifetime}"]);
        // Constructors cannot await, so startup blocks here and the endpoints are listening before
        // the constructor returns.
        App.StartAsync().GetAwaiter().GetResult();
    }

    /// <summary>
    /// The agent controller's client wrapper on a channel to this stand-in, with its token service.
    /// </summary>
    public Business.Services.Clients.EdgeCommanderClientWrapper CreateClientWrapper(Grpc.Net.Client.GrpcChannel channel)
    {
        // The commander client, the token service's AgentService and the wrapper all use the one
        // channel the caller passes in.
        var commander = new API.EdgeController.V1.AgentControllerCommander.AgentControllerCommanderClient(channel);
        var mapper = new AutoMapper.MapperConfiguration(c => c.AddProfile<Business.Config.AutoMapperProfile>()).CreateMapper();
        return new Business.Services.Clients.EdgeCommanderClientWrapper(new Syteto.EdgeCommander.EdgeCommanderClient(channel), commander,
            Microsoft.Extensions.Logging.Abstractions.NullLogger<Business.Services.Clients.EdgeCommanderClientWrapper>.Instance,
            new Business.Services.TokenService.TokenService(new Business.Services.APIs.AgentService(commander, mapper)));
    }

    public async ValueTask DisposeAsync() => await App.DisposeAsync();
}

/// <summary>
/// The AWS instance metadata stand-in on a free loopback port, in this process.
/// </summary>
public sealed class AwsMetadataHost : IAsyncDisposable
{
    /// <summary>
    /// The field initializer runs before the constructor body, so Url is set when it is passed to
    /// Build.
    /// </summary>
    public string Url { get; } = $"http://127.0.0.1:{Support.FreePort()}";
    public WebApplication App { get; }
    public Syteto.Stubs.Aws.Instance Instance => (Syteto.Stubs.Aws.Instance)App.Services.GetService(typeof(Syteto.Stubs.Aws.Instance));

    public AwsMetadataHost()
    {
        App = Syteto.Stubs.Aws.AwsMetadataStandIn.Build([$"--StandIn:Url={Url}", "--StandIn:Region=eu-west-1"]);
        App.StartAsync().GetAwaiter().GetResult();
    }

    public async ValueTask DisposeAsync() => await App.DisposeAsync();
}

/// <summary>
/// The agent controller through its own Program, with the given settings; every other setting
/// is cleared, and cloud addresses that are not given point at closed loopback ports.
/// </summary>
public sealed class AgentControllerHost : WebApplicationFactory<Program>
{
    /// <summary>
    /// Every name here is cleared before each host starts, so values left by an earlier test cannot
    /// leak in.
    /// </summary>
    private static readonly string[] Settings =
    [
        "SYTETO_TENANT_ID", "SYTETO_AGENT_CONTROLLER_ID", "SYTETO_DEVICE_CODE", "SYTETO_STACK_DOMAIN",
        "SYTETO_KERBEROS_ATTESTATION_ENABLED", "SYTETO_MANAGED_TLS_HOSTNAME", "SYTETO_METRICS_ENABLED", "SYTETO_LOG_LEVEL",
        "TLS_PEM_PATH", "TLS_KEY_PATH", "SYTETO_HTTP_PORT", "SYTETO_HTTPS_PORT", "SYTETO_EDGE_CONTROLLER_URL", "SYTETO_API_URL",
        "SYTETO_AWS_METADATA_URL", "SYTETO_K8S_TOKEN_PATH", "SYTETO_MANAGED_TLS_REFRESH_TESTING_ENABLED"
    ];

    public int HttpsPort { get; } = Support.FreePort();

    public AgentControllerHost(Dictionary<string, string> settings, CloudStandInHost cloud = null)
    {
        foreach (var key in Settings)
        {
            // Setting a variable to null removes it from the process environment.
            Environment.SetEnvironmentVariable(key, null);
        }

        // A port picked and then released has nothing listening, so calls to it are refused
        // instead of reaching a real endpoint.
        var closed = $"http://127.0.0.1:{Support.FreePort()}";
        Environment.SetEnvironmentVariable("SYTETO_TENANT_ID", "tenant1");
        Environment.SetEnvironmentVariable("SYTETO_HTTP_PORT", Support.FreePort().ToString());
        Environment.SetEnvironmentVariable("SYTETO_HTTPS_PORT", HttpsPort.ToString());
        // Without a cloud host, both cloud addresses point at that closed port.
        Environment.SetEnvironmentVariable("SYTETO_EDGE_CONTROLLER_URL", cloud?.GrpcUrl ?? closed);
        Environment.SetEnvironmentVariable("SYTETO_API_URL", cloud?.ApiUrl ?? closed);
        Environment.SetEnvironmentVariable("SYTETO_AWS_METADATA_URL", closed);
        // Caller settings are applied last, so they override the defaults above, and a null value
        // removes a default.
        foreach (var (key, value) in settings)
        {
            Environment.SetEnvironmentVariable(key, value);
        }
    }
}
