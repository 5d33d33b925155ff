/*
 * TokenService rejects results whose IsError is set and reports Error.
 */
using Syteto.Common.DTO.API;

namespace Syteto.Common.DTO.Agent;

public class AgentTokenDTO
{
    public TokenDTO Token { get; set; }
    public string Error { get; set; }
    public bool IsError { get; set; }
}
