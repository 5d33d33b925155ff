/*
 * Tests customer-managed TLS with a freshly generated self-signed certificate and its key, written
 * as PEM files into a temporary folder. The tests check that Kestrel serves that certificate, that
 * the HTTPS endpoint is configured only when both files exist, and that
 * CustomerManagedTlsCertSyncService posts the certificate until the service reports it stored.
 * xUnit builds a new instance for each test, so each test gets its own folder, which Dispose
 * deletes along with its files.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business.Services;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.KestrelConfiguration;

namespace Syteto.AgentController.Tests;

public sealed class CustomerTlsTests : IDisposable
{
    private readonly string _directory = Directory.CreateTempSubdirectory().FullName;
    private readonly string _pemPath;
    private readonly string _keyPath;
    private readonly X509Certificate2 _certificate;

    public CustomerTlsTests()
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest("CN=customer.example.test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        _certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30));
        _pemPath = Path.Combine(_directory, "tls.pem");
        _keyPath = Path.Combine(_directory, "tls.key");
        // The certificate is written as PEM and the key as PKCS#8 PEM, which are the two formats
        // the agent's TLS_PEM_PATH and TLS_KEY_PATH are expected to hold.
        File.WriteAllText(_pemPath, _certificate.ExportCertificatePem());
        File.WriteAllText(_keyPath, key.ExportPkcs8PrivateKeyPem());
    }

    public void Dispose() => Directory.Delete(_directory, true);

    [Fact]
    public async Task KestrelServesHttpsWithTheCustomerCertificate()
    {
        await using var agent = new AgentControllerHost(new() { ["TLS_PEM_PATH"] = _pemPath, ["TLS_KEY_PATH"] = _keyPath });
        agent.UseKestrel();
        agent.StartServer();
        X509Certificate2 served = null;
        using var client = new HttpClient(new HttpClientHandler
        {
            ServerCertificateCustomValidationCallback = (_, certificate, _, _) => (served = new X509Certificate2(certificate)) != null
        });

        var response = await client.GetAsync($"https://127.0.0.1:{agent.HttpsPort}/health");

        Assert.Equal(_certificate.Thumbprint, served.Thumbprint);
        Assert.Equal(_certificate.Thumbprint, ConfigService.CustomerManagedTlsCertificate.Thumbprint);
        // This agent has no cloud and stays unregistered, so health answers 401. The request still
        // completing shows the TLS handshake used the customer certificate.
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, response.StatusCode);
    }

    [Theory]
    [InlineData(true, true, true)]
    [InlineData(true, false, false)]
    [InlineData(false, true, false)]
    public void HttpsConfigurationNeedsBothFiles(bool pemExists, bool keyExists, bool configured)
    {
        var root = new ConfigurationBuilder().Add(new KestrelConfigurationSource()).Build();
        var missing = Path.Combine(_directory, "missing");

        // Note the argument order, key path first and then PEM path. A single missing file must
        // leave all three Kestrel keys unset.
        KestrelConfig.AddHttpsConfiguration(root, keyExists ? _keyPath : missing, pemExists ? _pemPath : missing);

        Assert.Equal(configured ? _pemPath : null, root["Kestrel:Endpoints:Https:Certificate:Path"]);
        Assert.Equal(configured ? _keyPath : null, root["Kestrel:Endpoints:Https:Certificate:KeyPath"]);
        Assert.Equal(configured ? $"https://*:{ConfigService.GetPorts().Https}" : null, root["Kestrel:Endpoints:Https:Url"]);
    }

    [Fact]
    public async Task SyncPostsTheCustomerCertificateUntilPersisted()
    {
        // The sync service finds the certificate through this process-wide variable, not through
        // the fake environment.
        Environment.SetEnvironmentVariable("TLS_PEM_PATH", _pemPath);
        // The first post reports not stored and the second reports stored, so exactly two posts
        // are expected.
        var service = new FakeAgentControllerService { PostResults = new Queue<bool>([false, true]) };
        var sync = new CustomerManagedTlsCertSyncService(service, new FakeEnvironment { CustomerManagedTlsEnabled = true },
            NullLogger<CustomerManagedTlsCertSyncService>.Instance) { Frequency = 50 };

        await sync.StartAsync(CancellationToken.None);
        await Support.WaitFor(() => Task.FromResult(service.Posted.Count), count => count >= 2, 5);
        await sync.StopAsync(CancellationToken.None);

        // After the stored result no third post follows within the 50 ms cycle, because the
        // service moves to an hourly interval: 60 × 60 × 1000 ms.
        Assert.Equal(2, service.Posted.Count);
        Assert.All(service.Posted, posted => Assert.Equal(_certificate.Thumbprint, posted.Thumbprint));
        Assert.Equal(60 * 60 * 1000, sync.Frequency);
    }
}
