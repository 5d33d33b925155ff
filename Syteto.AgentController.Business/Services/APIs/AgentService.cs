/*
 * Fetches an agent token over gRPC and wraps it in the same ApiResultWrapperDTO shape that the
 * HTTP API client returns. A reply is mapped with AutoMapper and reported as 200; only
 * RpcException is caught and converted, so any other exception reaches the caller.
 */
using System.Net;
using AutoMapper;
using Grpc.Core;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.API.EdgeController.V1;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.API;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Business.Services.APIs;

public class AgentService : IAgentService
{
    private readonly AgentControllerCommander.AgentControllerCommanderClient _client;
    private readonly IMapper _mapper;

    public AgentService(AgentControllerCommander.AgentControllerCommanderClient client, IMapper mapper)
    {
        _client = client;
        _mapper = mapper;
    }

    /// <summary>
    /// A refused call comes back as 401 or 500, with the gRPC status text as the error.
    /// </summary>
    public async Task<ApiResultWrapperDTO<AgentTokenDTO>> GetToken()
    {
        try
        {
            var response = await _client.GetAgentTokenAsync(new AgentTokenRequest());
            return new ApiResultWrapperDTO<AgentTokenDTO>
            {
                StatusCode = HttpStatusCode.OK,
                Result = _mapper.Map<AgentTokenDTO>(response)
            };
        }
        catch (RpcException ex)
        {
            // Unauthenticated maps to 401; every other gRPC status, such as Unavailable or
            // DeadlineExceeded, maps to 500, with the status detail as the message.
            return new ApiResultWrapperDTO<AgentTokenDTO>
            {
                StatusCode = ex.StatusCode == StatusCode.Unauthenticated ? HttpStatusCode.Unauthorized : HttpStatusCode.InternalServerError,
                ErrorResult = new GenericResponseDTO { Message = ex.Status.Detail }
            };
        }
    }
}
