/*
 * Sends JSON requests to the tenant's HTTP API and returns each reply in an ApiResultWrapperDTO
 * along with its status code. The four public verbs only pick the method and whether a body goes
 * along, then share SendAsync, which asks ITokenService for an access token before every request.
 * HTTP error statuses are returned in the wrapper, not thrown.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.AgentController.Business.Services.TokenService.Interfaces;
using Syteto.Common.DTO.API;
using Syteto.Common.DTO.Wrapper;
using Syteto.Common.Services;

namespace Syteto.AgentController.Business.Services.Clients;

/// <summary>
/// JSON over HTTP to the tenant's API, with the bearer token. SYTETO_API_URL overrides the address.
/// </summary>
public class ApiClient : IApiClient
{
    private readonly HttpClient _httpClient;
    private readonly ITokenService _tokenService;

    public ApiClient(HttpClient httpClient, ITokenService tokenService, IAgentControllerHelper agentControllerHelper)
    {
        _httpClient = httpClient;
        _tokenService = tokenService;
        var address = Environment.GetEnvironmentVariable("SYTETO_API_URL")
            ?? new SytetoUrlService().GetAPI(agentControllerHelper.GetTenantId(), "");
        // A trailing slash on the base, together with the leading slash trimmed from each path
        // below, makes a path like /agents resolve under the base path rather than at the host
        // root.
        _httpClient.BaseAddress = new Uri(address.TrimEnd('/') + "/");
    }

    public Task<ApiResultWrapperDTO<T>> PostAsync<T>(string apiUrl, object body) where T : class =>
        SendAsync<T>(HttpMethod.Post, apiUrl, body);

    public Task<ApiResultWrapperDTO<T>> GetAsync<T>(string apiUrl) where T : class =>
        SendAsync<T>(HttpMethod.Get, apiUrl, null);

    public Task<ApiResultWrapperDTO<T>> PutAsync<T>(string apiUrl, object body) where T : class =>
        SendAsync<T>(HttpMethod.Put, apiUrl, body);

    public Task<ApiResultWrapperDTO<T>> DeleteAsync<T>(string apiUrl) where T : class =>
        SendAsync<T>(HttpMethod.Delete, apiUrl, null);

    /// <summary>
    /// A success carries the body as Result; a failure its status code and the body as the error
    /// message.
    /// </summary>
    private async Task<ApiResultWrapperDTO<T>> SendAsync<T>(HttpMethod method, string apiUrl, object body) where T : class
    {
        var token = await _tokenService.GetAccessToken();
        using var request = new HttpRequestMessage(method, apiUrl.TrimStart('/'));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.Token);
        if (body != null)
        {
            // Serialised by its runtime type, so a derived object passed as object sends all its
            // properties.
            request.Content = JsonContent.Create(body, body.GetType());
        }

        using var response = await _httpClient.SendAsync(request);
        var result = new ApiResultWrapperDTO<T> { StatusCode = response.StatusCode };
        if (response.IsSuccessStatusCode)
        {
            // The body is deserialised as T; ErrorResult stays unset on success.
            result.Result = await response.Content.ReadFromJsonAsync<T>();
        }
        else
        {
            // The raw body text, JSON or not, becomes the message, and Result stays null.
            result.ErrorResult = new GenericResponseDTO { Message = await response.Content.ReadAsStringAsync() };
        }

        return result;
    }
}
