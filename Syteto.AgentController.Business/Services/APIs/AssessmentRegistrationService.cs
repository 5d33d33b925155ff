/*
 * Builds an assessment carrying the agent controller id, the build version and git sha from
 * HealthReporter, and any AWS role signature or Kubernetes service account token the attestation
 * helper holds. It then sends the assessment through the edge commander client wrapper and returns
 * that call's result wrapper unchanged. It is the registration path the factory picks once an
 * agent controller id is stored.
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

public class AssessmentRegistrationService : IRegistrationService
{
    private readonly IAgentControllerHelper _agentControllerHelper;
    private readonly IEdgeCommanderClientWrapper _client;
    private readonly AttestationHelper _attestationHelper;

    public AssessmentRegistrationService(IEdgeCommanderClientWrapper client, IAgentControllerHelper agentControllerHelper, AttestationHelper attestationHelper)
    {
        _client = client;
        _agentControllerHelper = agentControllerHelper;
        _attestationHelper = attestationHelper;
    }

    public async Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register()
    {
        // When the attestation helper has no Values, both attestation fields stay null and the
        // assessment is sent without them.
        var assessment = new AgentControllerRegisterDTO()
        {
            Assessment = new AssessmentDTO()
            {
                AssessmentFormatVersion = "1.0.0",

                AgentController = new AgentControllerAssesmentDTO()
                {
                    Id = _agentControllerHelper.GetAgentControllerId(),
                    Version = HealthReporter.Version,
                    GitSha = HealthReporter.GitSha,
                },
                AwsRoleSignature = _attestationHelper?.Values?.AwsRoleSignature,
                K8sServiceAccountToken = _attestationHelper.Values?.K8sServiceAccountToken,
            }
        };


        // The wrapper serializes this whole DTO to JSON, so every field set here reaches the
        // cloud. Failures come back as an InternalServerError wrapper with a null Result rather
        // than as an exception.
        return await _client.Register(assessment);
    }
}
