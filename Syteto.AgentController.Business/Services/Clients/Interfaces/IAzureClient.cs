/*
 * Declares fetching an Azure attested document for a nonce the caller supplies.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Agent.Assesment;

namespace Syteto.AgentController.Business.Services.Clients.Interfaces;

public interface IAzureClient
{
    Task<AzureAttestedDocumentDTO> GetAttestedDocument(string nonce);
}
