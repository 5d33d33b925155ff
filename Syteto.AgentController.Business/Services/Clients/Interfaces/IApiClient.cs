/*
 * Declares the four HTTP verbs against an API URL, each generic over a reference-type result
 * wrapped in ApiResultWrapperDTO.
 */
using System.Threading.Tasks;
using Syteto.Common.DTO.Wrapper;

namespace Syteto.AgentController.Business.Services.Clients.Interfaces;

public interface IApiClient
{
    /// <summary>
    /// Post and Put take a body object, while Get and Delete take none.
    /// </summary>
    Task<ApiResultWrapperDTO<T>> PostAsync<T>(string apiUrl, object body) where T : class;
    Task<ApiResultWrapperDTO<T>> GetAsync<T>(string apiUrl) where T : class;
    Task<ApiResultWrapperDTO<T>> PutAsync<T>(string apiUrl, object body) where T : class;
    Task<ApiResultWrapperDTO<T>> DeleteAsync<T>(string apiUrl) where T : class;
}
