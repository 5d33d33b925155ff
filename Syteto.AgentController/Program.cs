/*
 * Starts the agent controller's web host. It adds an in-memory Kestrel configuration source, sets
 * the HTTP endpoint and, when both TLS path variables are set, an HTTPS endpoint, and applies an
 * optional log level. It then registers the services, mostly as singletons, plus the hosted
 * background services. Last, it maps the controllers, the health endpoint and, when enabled, the
 * metrics endpoint, and runs.
 */
using Prometheus;
using Syteto.API.EdgeController.V1;
using Syteto.AgentController.Business;
using Syteto.AgentController.Business.Config;
using Syteto.AgentController.Business.Extensions;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services;
using Syteto.AgentController.Business.Services.APIs;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.Clients;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Syteto.AgentController.Business.Services.KestrelConfiguration;
using Syteto.AgentController.Business.Services.Metrics;
using Syteto.AgentController.Business.Services.PKI;
using Syteto.AgentController.Business.Services.PKI.Interfaces;
using Syteto.AgentController.Business.Services.StateService;
using Syteto.AgentController.Business.Services.StateService.Interfaces;
using Syteto.AgentController.Business.Services.TokenService;
using Syteto.AgentController.Business.Services.TokenService.Interfaces;

var builder = WebApplication.CreateBuilder(args);

((IConfigurationBuilder)builder.Configuration).Add(new KestrelConfigurationSource());
// The port comes from SYTETO_HTTP_PORT, or 8080 when that is unset or not an integer.
builder.Configuration.SetHttpEndpoint(ConfigService.GetPorts().Http);
var tlsPemPath = Environment.GetEnvironmentVariable("TLS_PEM_PATH");
var tlsKeyPath = Environment.GetEnvironmentVariable("TLS_KEY_PATH");
// Both paths must be non-empty; with only one, no HTTPS endpoint is added here, which StateService
// reports as IncompleteCustomer.
if (!string.IsNullOrEmpty(tlsPemPath) && !string.IsNullOrEmpty(tlsKeyPath))
{
    KestrelConfig.AddHttpsConfiguration(builder.Configuration, tlsKeyPath, tlsPemPath);
}

// Parsing ignores case, so "debug" works, and numeric strings parse too; any other value keeps the
// default levels.
if (Enum.TryParse<LogLevel>(Environment.GetEnvironmentVariable("SYTETO_LOG_LEVEL"), true, out var logLevel))
{
    builder.Logging.SetMinimumLevel(logLevel);
}

var services = builder.Services;
// As singletons, one StateService holds the state and one TokenService holds the cached token for
// the whole process.
services.AddSingleton<IEnvironmentService, EnvironmentService>();
services.AddSingleton<IStateService, StateService>();
services.AddSingleton<IAgentControllerHelper, AgentControllerHelper>();
services.AddSingleton<IGrpcChannelWrapper, GrpcChannelWrapper>();
// Both gRPC clients are given a WrapperCallInvoker built from the channel wrapper's
// CreateCallInvoker method rather than a fixed call invoker.
services.AddSingleton(sp => new Syteto.EdgeCommander.EdgeCommanderClient(
    new WrapperCallInvoker(sp.GetRequiredService<IGrpcChannelWrapper>().CreateCallInvoker)));
services.AddSingleton(sp => new AgentControllerCommander.AgentControllerCommanderClient(
    new WrapperCallInvoker(sp.GetRequiredService<IGrpcChannelWrapper>().CreateCallInvoker)));
services.AddAutoMapper(config => config.AddProfile<AutoMapperProfile>());
services.AddSingleton<IAgentService, AgentService>();
services.AddSingleton<ITokenService, TokenService>();
services.AddSingleton<IEdgeCommanderClientWrapper, EdgeCommanderClientWrapper>();
// AddHttpClient registers these typed clients as transient, each created with an HttpClient from
// the factory.
services.AddHttpClient<IApiClient, ApiClient>();
services.AddHttpClient<IAWSClient, AWSClient>();
services.AddSingleton<AttestationHelper>();
services.AddSingleton<AssessmentRegistrationService>();
services.AddSingleton<DeviceCodeRegistrationService>();
// GetFactory is passed as the factory method, so the singleton's service type is that method's
// return type.
services.AddSingleton(RegistrationService.GetFactory);
services.AddSingleton<IAgentControllerService, AgentControllerService>();
services.AddSingleton<ICertificateService, CertificateService>();
services.AddSingleton<IKestrelConfigHooks, KestrelConfigHooks>();
services.AddSingleton<IMetricsService, MetricsService>();
// Registered once as the concrete type and then exposed through its interface and as a hosted
// service, so all of them resolve to the same instance; AddHostedService<T>() would build a
// separate one.
services.AddSingleton<TlsCertificateReportingService>();
services.AddSingleton<ITlsCertificateReportingService>(sp => sp.GetRequiredService<TlsCertificateReportingService>());
services.AddSingleton<InstanceRegistrationService>();
services.AddSingleton<IInstanceRegistrationService>(sp => sp.GetRequiredService<InstanceRegistrationService>());

services.AddHostedService(sp => sp.GetRequiredService<InstanceRegistrationService>());
services.AddHostedService<GrpcConnectionMonitor>();
services.AddHostedService<CertificateExpirationMonitor>();
// ActivatorUtilities fills the constructor from the container, and RandomGenerator is set before
// the instance is handed to the host.
services.AddHostedService(sp =>
{
    var updater = ActivatorUtilities.CreateInstance<ManagedTlsCertificateUpdater>(sp);
    updater.RandomGenerator = new Random();
    return updater;
});
services.AddHostedService(sp => sp.GetRequiredService<TlsCertificateReportingService>());
services.AddHostedService<CustomerManagedTlsCertSyncService>();

services.AddControllers();
services.AddHealthChecks();

var app = builder.Build();

new EnvironmentLogging(app.Logger).LogEnvironmentVariables();

// Gives the reporter the same singletons the rest of the app uses, taken from the built container,
// before its Options are passed to the health endpoint.
AgentControllerHealthReporter.InitService(app.Services.GetRequiredService<IStateService>(),
    app.Services.GetRequiredService<IEnvironmentService>(), app.Services.GetRequiredService<IGrpcChannelWrapper>());

app.MapControllers();
app.MapHealthChecks("/health", AgentControllerHealthReporter.Options);
// This code resolves IMetricsService, which builds the singleton, and maps the metrics endpoint
// only when SYTETO_METRICS_ENABLED is true.
if (app.Services.GetRequiredService<IEnvironmentService>().MetricsEnabled)
{
    app.Services.GetRequiredService<IMetricsService>();
    app.MapMetrics();
}

// Blocks until the host shuts down.
app.Run();

public partial class Program;
