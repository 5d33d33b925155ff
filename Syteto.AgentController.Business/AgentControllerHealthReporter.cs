/*
 * Builds the JSON body and status code for an ASP.NET Core health-check endpoint from
 * registration, gRPC channel and attestation state. InitService must run before the endpoint is
 * hit, because the static fields it fills are read on every request. WriteResponse, wired in
 * through Options, picks the extended payload when Kerberos is enabled and the plain one
 * otherwise. Both builders start from the health report status and override it with 401 when the
 * agent is unregistered or its channel is down; the Kerberos variant also does so when it is not
 * ready to attest. GetHealthStateName gives the same precedence as a bare name without touching a
 * response.
 */
using System.Text.Json;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Syteto.AgentController.Business.Services.StateService.Interfaces;
using Syteto.Common.DTO.API;
using Syteto.Common.Web;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.AspNetCore.Http;

namespace Syteto.AgentController.Business;

public static class AgentControllerHealthReporter
{
  private static IStateService _stateService;
  private static IEnvironmentService _environmentService;
  private static IGrpcChannelWrapper _grpcChannelWrapper;

  public static void InitService(IStateService stateService, IEnvironmentService environmentService, IGrpcChannelWrapper grpcChannelWrapper)
  {
    _stateService = stateService;
    _environmentService = environmentService;
    _grpcChannelWrapper = grpcChannelWrapper;
  }

  /// <summary>
  /// AllowCachingResponses set to true means the middleware adds no no-cache headers, so clients or
  /// proxies may reuse a response.
  /// </summary>
  public static readonly HealthCheckOptions Options = new HealthCheckOptions()
  {
    AllowCachingResponses = true,
    ResponseWriter = WriteResponse
  };

  public static Task WriteResponse(HttpContext context, HealthReport healthReport)
  {
    // If not using kerberos we do not need to wait for ReadyToAttest
    if (_environmentService.KerberosEnabled)
    {
      var json = JsonSerializer.Serialize(GetAgentControllerHealthDTO(context,healthReport));
      return context.Response.WriteAsync(json);
    }

    var result = JsonSerializer.Serialize(GetGenericHealthDTO(context,healthReport));
    return context.Response.WriteAsync(result);
  }

  /// <summary>
  /// The checks run in the same order as the builders, so an unregistered agent reports
  /// Unregistered even if its channel is also down.
  /// </summary>
  public static string GetHealthStateName()
  {
    if (!_stateService.Registered)
    {
      return "Unregistered";
    }

    if (_grpcChannelWrapper.IsChannelDown())
    {
      return "RegisteredAndNotConnected";
    }

    if (_environmentService.KerberosEnabled && !_stateService.ReadyToAttest)
    {
      return "Registered";
    }
    
    return "Healthy";
  }
  
  private static HealthDTO GetGenericHealthDTO(HttpContext context, HealthReport healthReport)
  {
    var dto = new HealthDTO
    {
      Status = healthReport.Status.ToString(), 
      Version = HealthReporter.Version, 
      GitSha = HealthReporter.GitSha,
      Host = context.Request.Host.Host
    };
    context.Response.ContentType = "application/json; charset=utf-8";
    if (!_stateService.Registered)
    {
      dto.Status = "Unregistered";
      // The status code is only changed on failure; otherwise the code the health middleware set
      // for the report stands.
      context.Response.StatusCode = 401;
    }
    else
    {
      if (_grpcChannelWrapper.IsChannelDown())
      {
        dto.Status = "RegisteredAndNotConnected";
        context.Response.StatusCode = 401;
      }
    }
    
    return dto;
  }
  
  private static AgentControllerHealthDTO GetAgentControllerHealthDTO(HttpContext context, HealthReport healthReport)
  {
    var dto = new AgentControllerHealthDTO
    {
      Status = healthReport.Status.ToString(), 
      Version = HealthReporter.Version, 
      GitSha = HealthReporter.GitSha,
      Host = context.Request.Host.Host
    };
    context.Response.ContentType = "application/json; charset=utf-8";

    if (!_stateService.Registered)
    {
      dto.Status = "Unregistered";
      context.Response.StatusCode = 401;
    }
    else if (_grpcChannelWrapper.IsChannelDown())
    {
      dto.Status = "RegisteredAndNotConnected";
      context.Response.StatusCode = 401;
    }
    // Only check ReadyToAttest for Kerberos
    else if (!_stateService.ReadyToAttest)
    {
      dto.Status = "Registered";
      context.Response.StatusCode = 401;
    }
    
    // This is set after the status checks, so the field appears even when Status already names an
    // earlier failure.
    dto.ReadyToAttest = _stateService.ReadyToAttest ? "Ready" : "NotReady";

    return dto;
  }
}
