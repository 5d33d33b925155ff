/*
 * Declares three asynchronous AWS lookups: the IMDSv2 instance document, its signature, and a role
 * signature shaped as an STS GetCallerIdentity result.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Agent.Assesment;

namespace Syteto.AgentController.Business.Services.Clients.Interfaces;

public interface IAWSClient
{
    Task<string> GetIMDSv2InstanceDocument();
    Task<string> GetIMDSv2InstanceSignature();
    Task<StsGetCallerIdentityDTO> GetAWSRoleSignature();
}
