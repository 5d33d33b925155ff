// Stand-in for the Syteto cloud (a server that commands other machines, not to be had here). It
// serves on loopback only what the agent controller calls: the gRPC AgentControllerCommander
// (GetAgentToken, GetKerberosAttestationCertificate, GetAgentControllerTlsCertificate,
// PostTlsCertificate), EdgeCommander.RegisterAgentController, and HTTP POST api/v1/agent-controllers.
// Settings (command line or environment): StandIn:GrpcUrl, StandIn:ApiUrl, StandIn:DeviceCode,
// StandIn:AgentControllerId, StandIn:CertificateLifetime, StandIn:CaFile.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace Syteto.Stubs.Cloud;

public static class CloudStandIn
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var settings = builder.Configuration.GetSection("StandIn");
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            var grpc = new Uri(settings["GrpcUrl"] ?? "http://127.0.0.1:5081");
            var api = new Uri(settings["ApiUrl"] ?? "http://127.0.0.1:5082");
            kestrel.Listen(System.Net.IPAddress.Loopback, grpc.Port, listen => listen.Protocols = HttpProtocols.Http2);
            kestrel.Listen(System.Net.IPAddress.Loopback, api.Port, listen => listen.Protocols = HttpProtocols.Http1);
        });

        var registry = new Registry(settings["DeviceCode"], settings["AgentControllerId"]);
        var authority = new CertificateAuthority(TimeSpan.Parse(settings["CertificateLifetime"] ?? "01:00:00"));
        if (!string.IsNullOrEmpty(settings["CaFile"]))
        {
            File.WriteAllText(settings["CaFile"], authority.CaPem);
        }

        builder.Services.AddSingleton(registry);
        builder.Services.AddSingleton(authority);
        builder.Services.AddGrpc();

        var app = builder.Build();
        app.MapGrpcService<AgentControllerCommanderService>();
        app.MapGrpcService<EdgeCommanderService>();
        app.MapPost("api/v1/agent-controllers", (HttpContext context, JsonObject body, ILogger<Registry> logger) =>
        {
            if (!registry.IsValidToken(context.Request.Headers.Authorization))
            {
                return Results.Unauthorized();
            }

            var deviceCode = body["deviceCode"]?.GetValue<string>();
            if (!registry.TryRegisterDeviceCode(deviceCode, out var externalId))
            {
                logger.LogWarning("Refused device code registration with code {DeviceCode}", deviceCode);
                return Results.Json(new { message = "Unknown device code" }, statusCode: StatusCodes.Status403Forbidden);
            }

            logger.LogInformation("Registered agent controller {ExternalId} by device code: {Body}", externalId, body.ToJsonString());
            body["externalId"] = externalId;
            return Results.Ok(body);
        });
        return app;
    }
}
