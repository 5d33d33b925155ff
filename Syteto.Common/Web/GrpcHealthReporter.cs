/*
 * Answers gRPC health probes by running the registered health checks and mapping the result to
 * Serving or NotServing. A static stop flag, shared by every instance and set through Initialize
 * and Stop, forces NotServing without running any checks. Each checked answer also writes response
 * headers carrying the version, commit and host.
 */
using Grpc.Core;
using Grpc.Health.V1;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Syteto.Common.Web;

public class GrpcHealthReporter : Health.HealthBase
{
    private readonly HealthCheckService _healthCheckService;

    private static bool _stopped;

    public GrpcHealthReporter(HealthCheckService healthCheckService)
    {
        _healthCheckService = healthCheckService;
    }

    internal static void Initialize()
    {
        _stopped = false;
    }

    internal static void Stop()
    {
        _stopped = true;
    }

    public async override Task<HealthCheckResponse> Check(HealthCheckRequest request, ServerCallContext context)
    {
        if (_stopped)
        {
            return new HealthCheckResponse() { Status = HealthCheckResponse.Types.ServingStatus.NotServing };
        }

        // An empty service name runs every check. Otherwise the name is split on semicolons, and a
        // check runs only if its tags include every part; for example, "db;cache" needs both tags.
        var healthCheckResult = await _healthCheckService.CheckHealthAsync(
            x => string.IsNullOrEmpty(request.Service) || x.Tags.IsSupersetOf(request.Service?.Split(";") ?? Array.Empty<string>()),
            context.CancellationToken);
        // Degraded and Unhealthy both become NotServing, because only Healthy maps to Serving.
        var status = healthCheckResult.Status == HealthStatus.Healthy ? HealthCheckResponse.Types.ServingStatus.Serving : HealthCheckResponse.Types.ServingStatus.NotServing;

        /// Ultimately we end up responding with metadata about this server:
        /// 
        /// ex:
        /// content-type: application/grpc+proto
        /// content-length: 13
        /// grpc-accept-encoding: gzip
        /// GitSha: MyLatestSha
        /// Version: Whatever-1.0
        /// grpc-encoding: gzip
        /// date: Fri, 18 Jul 2025 18:50:51 GMT
        /// status: Serving
        /// 
        Metadata metadata = [];
        metadata.Add(new Metadata.Entry("Version", HealthReporter.Version));
        metadata.Add(new Metadata.Entry("GitSha", HealthReporter.GitSha));
        // Add host or server URL
        metadata.Add(new Metadata.Entry("Host", context.Host));

        await context.WriteResponseHeadersAsync(metadata);

        // The flag is read again, so a Stop during the checks still yields NotServing.
        return new HealthCheckResponse() { Status = _stopped ? HealthCheckResponse.Types.ServingStatus.NotServing : status };
    }
}
