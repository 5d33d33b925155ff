// Stand-in for AWS instance metadata (IMDSv2), which can't be had here. It serves on loopback only
// the paths the agent controller reads: the session token, the instance identity document and its
// signature, and the instance role's credentials. It makes up the instance and the credentials at
// start and signs the document with its own key.
// Settings (command line or environment): StandIn:Url, StandIn:Region, StandIn:Role.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Syteto.Stubs.Aws;

public static class AwsMetadataStandIn
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var settings = builder.Configuration.GetSection("StandIn");
        builder.WebHost.UseUrls(settings["Url"] ?? "http://127.0.0.1:5083");
        var instance = new Instance(settings["Region"] ?? "eu-west-1", settings["Role"] ?? "agent-controller-role");
        builder.Services.AddSingleton(instance);

        var app = builder.Build();
        // Unlike the real service, this route does not refuse a request that carries an
        // X-Forwarded-For header.
        app.MapPut("latest/api/token", (HttpRequest request) =>
            int.TryParse(request.Headers["X-aws-ec2-metadata-token-ttl-seconds"], out var ttl) && ttl is > 0 and <= 21600
                ? Results.Text(instance.IssueToken(TimeSpan.FromSeconds(ttl)))
                : Results.BadRequest());
        // Every read here needs a token, as on an instance that requires IMDSv2; an instance that
        // still allows IMDSv1 would answer without one.
        app.MapGet("latest/dynamic/instance-identity/document", (HttpRequest request) =>
            instance.Authorized(request) ? Results.Text(instance.Document, "application/json") : Results.Unauthorized());
        app.MapGet("latest/dynamic/instance-identity/signature", (HttpRequest request) =>
            instance.Authorized(request) ? Results.Text(instance.Signature) : Results.Unauthorized());
        app.MapGet("latest/meta-data/iam/security-credentials/", (HttpRequest request) =>
            instance.Authorized(request) ? Results.Text(instance.Role) : Results.Unauthorized());
        app.MapGet("latest/meta-data/iam/security-credentials/{role}", (HttpRequest request, string role) =>
            !instance.Authorized(request) ? Results.Unauthorized()
            : role == instance.Role ? Results.Text(instance.Credentials, "application/json") : Results.NotFound());
        return app;
    }
}

public class Instance
{
    private readonly ConcurrentDictionary<string, DateTime> _tokens = new();

    public RSA SigningKey { get; } = RSA.Create(2048);
    public string Role { get; }
    public string Document { get; }
    public string Signature { get; }
    public string AccessKeyId { get; } = "ASIA" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
    public string Credentials { get; }

    public Instance(string region, string role)
    {
        Role = role;
        // The document holds only these fields, while the real one also has fields such as
        // imageId, privateIp and architecture.
        Document = JsonSerializer.Serialize(new
        {
            accountId = RandomNumberGenerator.GetInt32(100000000, 999999999).ToString() + "123",
            instanceId = "i-" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant(),
            region,
            availabilityZone = region + "a",
            instanceType = "t3.micro",
            pendingTime = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")
        });
        Signature = Convert.ToBase64String(SigningKey.SignData(Encoding.UTF8.GetBytes(Document), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        Credentials = JsonSerializer.Serialize(new
        {
            Code = "Success",
            Type = "AWS-HMAC",
            AccessKeyId,
            SecretAccessKey = Convert.ToBase64String(RandomNumberGenerator.GetBytes(30)),
            Token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(64)),
            Expiration = DateTime.UtcNow.AddHours(6).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")
        });
    }

    public string IssueToken(TimeSpan lifetime)
    {
        var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        _tokens[token] = DateTime.UtcNow + lifetime;
        return token;
    }

    public bool Authorized(HttpRequest request) =>
        _tokens.TryGetValue(request.Headers["X-aws-ec2-metadata-token"].ToString(), out var expiresAt) && expiresAt > DateTime.UtcNow;
}
