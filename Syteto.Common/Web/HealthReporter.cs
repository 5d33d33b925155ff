/*
 * Produces the JSON body for ASP.NET Core health-check endpoints through the HealthCheckOptions
 * exposed as Options, whose ResponseWriter is WriteResponse. Static state is filled once by the
 * static constructor via Initialize and read on every request, so Stop switches later responses to
 * 503 until Initialize runs again. Each response carries base and stack domain headers and a
 * HealthDTO with report status, build version, git SHA, host, tenant subdomain and, for
 * authenticated users, email, name and session expiry claims.
 */
using System.Reflection;
using System.Security.Claims;
using System.Text.Json;
using Syteto.Common.DTO.API;
using Syteto.Common.Services;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;

using HealthCheckOptions = Microsoft.AspNetCore.Diagnostics.HealthChecks.HealthCheckOptions;

namespace Syteto.Common.Web;

public static class HealthReporter
{
    private static HealthCheckOptions _options;
    private static SytetoUrlService _urlService;
    private const string _contentType = "application/json; charset=utf-8";
    private static string _baseDomain;
    private static string _stackDomain;
    private static bool _stopped;

    public static string Version { get; }

    public static string GitSha { get; }

    public static HealthCheckOptions Options => _options;

    static HealthReporter()
    {
        _urlService = new SytetoUrlService();
        Initialize();
        // Version comes from the entry assembly while GitSha comes from the assembly holding this
        // class, so the two can describe different builds.
        Version = Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
        GitSha = Assembly.GetExecutingAssembly()
                         .GetCustomAttribute<AssemblyGitAttribute>()
                         .GitSha;
    }

    /// <summary>
    /// Clears the stopped flag and rebuilds the options, URL service and cached domains; the
    /// domains are read here once, not per request, and Options then returns a new instance.
    /// </summary>
    internal static void Initialize()
    {
        _stopped = false;
        _options = new HealthCheckOptions
        {
            AllowCachingResponses = true,
            ResponseWriter = WriteResponse
        };
        _urlService = new SytetoUrlService();
        _baseDomain = _urlService.GetBaseDomain();
        _stackDomain = _urlService.GetStackDomain();
    }

    /// <summary>
    /// Only sets the flag; from then on every response reports 503 whatever the health report says.
    /// </summary>
    internal static void Stop() { _stopped = true; }

    public static Task WriteResponse(HttpContext context, HealthReport healthReport)
    {
        // The status code ignores healthReport.Status: e.g. an Unhealthy report before Stop still
        // returns 200, with "Unhealthy" only in the body.
        context.Response.StatusCode = _stopped ? StatusCodes.Status503ServiceUnavailable : StatusCodes.Status200OK;
        context.Response.ContentType = _contentType;
        context.Response.Headers.Append("X-SYTETO-BASEDOMAIN", _baseDomain);
        context.Response.Headers.Append("X-SYTETO-STACKDOMAIN", _stackDomain);

        String user = null;
        String fullname = null;
        String expiresAt = null;
        // Claims are read only for an authenticated user; otherwise user, name and expiry stay
        // null in the JSON.
        if (context.User?.Identity?.IsAuthenticated ?? false)
        {
            user = context.User?.Claims?.FirstOrDefault(c => c.Type == ClaimTypes.Email)?.Value;
            fullname = context.User?.Claims?.FirstOrDefault(c => c.Type == ClaimTypes.Name)?.Value;
            expiresAt = context.User?.Claims?.FirstOrDefault(c => c.Type == ClaimTypes.Expiration)?.Value;
        }

        var healthDto = new HealthDTO
        {
            Status = healthReport.Status.ToString(),
            Version = Version,
            GitSha = GitSha,
            Host = context.Request.Host.Host,
            User = user,
            UserFullName = fullname,
            Tenant = _urlService.GetSubdomain(context.Request.Host.Host),
            SessionExpiresAt = expiresAt
        };
        // Serialized with default JsonSerializer settings, and the write is cancelled if the
        // client aborts the request.
        return context.Response.WriteAsync(JsonSerializer.Serialize(healthDto), context.RequestAborted);
    }
}
