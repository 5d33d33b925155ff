/*
 * Starts the whole agent controller through AgentControllerHost and checks three things over HTTP:
 * the health answer with no reachable cloud, the TLS provider named by the diagnostics route for
 * each mix of managed-hostname and customer PEM/key settings, and whether /metrics exists, which
 * depends on the metrics setting.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Syteto.AgentController.Tests;

public class ProgramTests
{
    [Fact]
    public async Task StartsWithoutCloudAndAnswersUnregistered()
    {
        await using var agent = new AgentControllerHost(new() { ["SYTETO_DEVICE_CODE"] = "code" });
        var client = agent.CreateClient();

        // The delay lets registration attempts against the closed cloud ports fail before health
        // is read.
        await Task.Delay(1500);
        var (code, body) = await Support.GetHealth(client);

        Assert.Equal(HttpStatusCode.Unauthorized, code);
        Assert.Equal("Unregistered", body.GetProperty("status").GetString());
        // An unregistered controller omits the readyToAttest field entirely rather than setting it
        // false.
        Assert.False(body.TryGetProperty("readyToAttest", out _));
    }

    [Theory]
    [InlineData(null, null, null, "None")]
    [InlineData("agent.example.test", null, null, "Syteto")]
    [InlineData(null, "/tmp/tls.pem", "/tmp/tls.key", "Customer")]
    [InlineData(null, "/tmp/tls.pem", null, "IncompleteCustomer")]
    [InlineData(null, null, "/tmp/tls.key", "IncompleteCustomer")]
    [InlineData("agent.example.test", "/tmp/tls.pem", "/tmp/tls.key", "Both")]
    public async Task DiagnosticsReportTheTlsProvider(string hostname, string pemPath, string keyPath, string expected)
    {
        // A null value clears the variable, so each row sets only the settings it names. A PEM
        // path or a key path alone counts as IncompleteCustomer.
        await using var agent = new AgentControllerHost(new()
        {
            ["SYTETO_MANAGED_TLS_HOSTNAME"] = hostname,
            ["TLS_PEM_PATH"] = pemPath,
            ["TLS_KEY_PATH"] = keyPath
        });

        var response = await agent.CreateClient().PostAsync("/diag/report-tls-status", null);

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        var body = await response.Content.ReadFromJsonAsync<JsonElement>();
        Assert.Equal(expected, body.GetProperty("tlsProvider").GetString());
    }

    [Theory]
    [InlineData("true", HttpStatusCode.OK)]
    [InlineData(null, HttpStatusCode.NotFound)]
    public async Task MetricsRouteFollowsTheSetting(string enabled, HttpStatusCode expected)
    {
        // A null value leaves metrics unset, and the route then answers 404.
        await using var agent = new AgentControllerHost(new() { ["SYTETO_METRICS_ENABLED"] = enabled });

        var response = await agent.CreateClient().GetAsync("/metrics");

        Assert.Equal(expected, response.StatusCode);
        if (expected == HttpStatusCode.OK)
        {
            // The counter name is only checked when the route exists.
            Assert.Contains("syteto_agent_controller_proxy_token_requests_total", await response.Content.ReadAsStringAsync());
        }
    }
}
