/*
 * Declares registering the agent controller, with the outcome returned as a wrapped registration
 * DTO.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Business.Services.APIs.Interfaces;

public interface IRegistrationService
{
    Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register();
}
