/*
 * Declares the edge commander calls: registration with an assessment DTO, exchanging an agent
 * controller id and CSR for an attestation certificate or a TLS chain, and posting a TLS
 * certificate back.
 */
using System.Security.Cryptography.X509Certificates;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Business.Services.Clients.Interfaces;

public interface IEdgeCommanderClientWrapper
{
    Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register(AgentControllerRegisterDTO registerDto);

    Task<X509Certificate2> GetCertificate(string id, string csr);

    Task<X509Certificate2Collection> GetAgentControllerTlsCertificate(string id, string csr);

    Task<bool> PostTlsCertificate(string id, X509Certificate2 certificate);
}
