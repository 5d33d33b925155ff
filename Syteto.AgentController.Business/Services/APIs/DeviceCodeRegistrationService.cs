/*
 * Handles the legacy registration path, which the factory uses when no agent controller id is
 * stored. It reads the stored device code and posts it, with version and git sha, to the
 * agent-controllers REST endpoint through an IApiClient resolved from a fresh DI scope. The
 * obsolete response is then reshaped into the AgentControllerRegisterDTO form the assessment path
 * returns, so callers handle both paths alike.
 */
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Agent.Assesment;
using Syteto.Common.DTO.Wrapper;
using Syteto.Common.Web;


namespace Syteto.AgentController.Business.Services.APIs;

public class DeviceCodeRegistrationService : IRegistrationService
{
    private readonly IAgentControllerHelper _agentControllerHelper;
    /// <summary>
    /// A scope factory is injected so the IApiClient can be resolved per call inside its own scope.
    /// </summary>
    private readonly IServiceScopeFactory _serviceScopeFactory;

    public DeviceCodeRegistrationService(IServiceScopeFactory serviceScopeFactory, IAgentControllerHelper agentControllerHelper)
    {
        _serviceScopeFactory = serviceScopeFactory;
        _agentControllerHelper = agentControllerHelper;
    }

    [Obsolete("Legacy DeviceCode based Registration")]
    public async Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register()
    {
        // The scope, and any scoped client it created, is disposed when Register returns, after
        // the awaited post has completed.
        using var scope = _serviceScopeFactory.CreateScope();
        var client = scope.ServiceProvider.GetService<IApiClient>()!;

        var deviceCode = _agentControllerHelper.GetDeviceCode();

        // A null or empty device code throws instead of returning a status code, so callers
        // receive an exception rather than a result wrapper.
        if (string.IsNullOrEmpty(deviceCode))
        {
            throw new InvalidOperationException("Either device code or agent controller id must be present");
        }

        var registerRequest = new ObsoleteAgentControllerRegisterDTO
        {
            DeviceCode = deviceCode,
            Assessment = new AgentControllerAssesmentDTO()
            {
                Version = HealthReporter.Version,
                GitSha = HealthReporter.GitSha,
            }
        };

        // The response is read back as the same obsolete DTO type that was sent.
        var result = await client.PostAsync<ObsoleteAgentControllerRegisterDTO>(
                   "api/v1/agent-controllers",
                   registerRequest
        );       // We transform the Device Code result into the new Agent Controller Id, so that _agentControllerHelper.StoreAgentControllerId can be common

        // The null-conditional reads leave ExternalId and the assessment null when the REST result
        // has no body. The HTTP status code is passed through from the REST response.
        return new ApiResultWrapperDTO<AgentControllerRegisterDTO>()
        {
            Result = new AgentControllerRegisterDTO()
            {
                ExternalId = result?.Result?.ExternalId,
                Assessment = new AssessmentDTO()
                {
                    AgentController = result?.Result?.Assessment,
                }               
            },
            StatusCode = result.StatusCode
        };
    }
}
