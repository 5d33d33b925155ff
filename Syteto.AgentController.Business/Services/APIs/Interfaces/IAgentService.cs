/*
 * Declares the call that obtains an agent token, returned inside an API result wrapper.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Business.Services.APIs.Interfaces
{
    public interface IAgentService
    {
        Task<ApiResultWrapperDTO<AgentTokenDTO>> GetToken();
    }
}
