/*
 * Caches one access token from IAgentService.GetToken behind a one-slot semaphore, so concurrent
 * callers wait and at most one fetch runs at a time. A new token is fetched when none is cached or
 * the cached one is within 30 seconds of expiry. The refresh token is only stored and returned,
 * and SetAccessToken replaces the cached token without taking the lock.
 */
using System.Net;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.TokenService.Interfaces;
using Syteto.Common.DTO.Tokens;

namespace Syteto.AgentController.Business.Services.TokenService;

/// <summary>
/// Holds the bearer token for the cloud calls and gets a new one once it is about to expire.
/// </summary>
public class TokenService : ITokenService
{
    private static readonly TimeSpan ExpiryMargin = TimeSpan.FromSeconds(30);

    private readonly IAgentService _agentService;
    private readonly SemaphoreSlim _lock = new(1, 1);
    private AccessToken _accessToken;
    private string _refreshToken;

    public TokenService(IAgentService agentService)
    {
        _agentService = agentService;
    }

    public async Task<AccessToken> GetAccessToken()
    {
        await _lock.WaitAsync();
        try
        {
            // Example: a token issued with ExpiresIn 300 is reused for 270 seconds, and after that
            // the next call fetches a new one; an ExpiresIn of 30 or less makes every call fetch.
            if (_accessToken == null || _accessToken.ExpireAt - ExpiryMargin <= DateTime.UtcNow)
            {
                var response = await _agentService.GetToken();
                // A non-OK status, a missing body or a body flagged as an error throws; the cached
                // token stays as it was, and finally still releases the lock.
                if (response.StatusCode != HttpStatusCode.OK || response.Result == null || response.Result.IsError)
                {
                    throw new InvalidOperationException($"No agent token was issued: {response.Result?.Error ?? response.StatusCode.ToString()}");
                }

                // Expiry is counted from when the response arrived, not from when the request was
                // sent.
                _accessToken = new AccessToken
                {
                    Token = response.Result.Token.AccessToken,
                    ExpireAt = DateTime.UtcNow.AddSeconds(response.Result.Token.ExpiresIn)
                };
            }

            return _accessToken;
        }
        finally
        {
            _lock.Release();
        }
    }

    public string GetRefreshToken() => _refreshToken;

    public void SetAccessToken(AccessToken accessToken) => _accessToken = accessToken;

    public void SetRefreshToken(string refreshToken) => _refreshToken = refreshToken;
}
