/*
 * Fetches JSON Web Key sets for an OIDC issuer URL and keeps successful results in the memory
 * cache for an hour. GetJwks checks that the URL is well formed, serves cached results, and
 * rate-limits each URL by remembering when it was last fetched. A per-URL semaphore lets one
 * caller fetch at a time while others wait and then reuse its outcome. GetJwksFromOidcUrl does the
 * network work through a discovery helper and maps the helper's error kinds onto the statuses
 * returned in JwksResult.
 */
using Syteto.Common.DTO.IdentityServer;
using Syteto.Common.Services.Interfaces;
using Syteto.Common.Utils;
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Syteto.Common.Services;

public class JwksService : IJwksService
{
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly IMemoryCacheService _cacheService;
    /// <summary>
    /// Holds one single-slot semaphore per URL key. Fetches of different URLs run in parallel,
    /// while fetches of the same URL run one at a time.
    /// </summary>
    private readonly ConcurrentDictionary<string, SemaphoreSlim> _semaphores;
    /// <summary>
    /// Records the last fetch time per URL, after success and failure alike. A failed fetch at t=0s
    /// makes a call at t=30s return RateLimited, and a call at t=61s fetches again.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTime> _lastRetrievalTimes;
    private readonly TimeSpan _retrievalCooldown;
    private readonly short _cacheExpirationInMinutes;
    
    public JwksService(IHttpClientFactory httpClientFactory, IMemoryCacheService cacheService)
    {
        _httpClientFactory = httpClientFactory;
        _cacheService = cacheService;
        _semaphores = new ConcurrentDictionary<string, SemaphoreSlim>();
        _lastRetrievalTimes = new ConcurrentDictionary<string, DateTime>();
        _retrievalCooldown = TimeSpan.FromMinutes(1); // 1 minute cooldown between retrievals for same URL
        _cacheExpirationInMinutes = 60; //1 hour
    }

    public async Task<JwksResult> GetJwks(string oidcUrl)
    {
        // A null, relative or badly formed URL returns UrlMalformed before any cache or cooldown
        // state is touched.
        if (!Uri.IsWellFormedUriString(oidcUrl, UriKind.Absolute))
        {
            return new JwksResult(null, JwksRetrievalStatus.UrlMalformed);
        }

        // Check cache first
        var cachedResponse = _cacheService.GetCacheValue<JwksResult>(oidcUrl);
        if (cachedResponse != null)
        {
            return cachedResponse;
        }

        // Check if we're in cooldown period for this URL
        if (_lastRetrievalTimes.TryGetValue(oidcUrl, out var lastRetrieval))
        {
            // Checking the cooldown before the semaphore keeps rate-limited callers from queuing
            // behind a fetch that is already running.
            if (DateTime.UtcNow - lastRetrieval < _retrievalCooldown)
            {
                return new JwksResult(null, JwksRetrievalStatus.RateLimited);
            }
        }

        // Get or create semaphore for this URL
        var semaphore = _semaphores.GetOrAdd(oidcUrl, _ => new SemaphoreSlim(1, 1));
        
        // Wait if another thread is already retrieving the JWKS
        await semaphore.WaitAsync();
        // Callers that waited on the semaphore find the cache filled by the first caller, or its
        // failure within the cooldown, and return without fetching again.
        try
        {
            // Double-check cache after acquiring semaphore
            cachedResponse = _cacheService.GetCacheValue<JwksResult>(oidcUrl);
            if (cachedResponse != null)
            {
                return cachedResponse;
            }

            if (_lastRetrievalTimes.TryGetValue(oidcUrl, out lastRetrieval) && DateTime.UtcNow - lastRetrieval < _retrievalCooldown)
            {
                return new JwksResult(null, JwksRetrievalStatus.RateLimited);
            }

            // Retrieve JWKS
            var jwksResult = await GetJwksFromOidcUrl(oidcUrl);
            
            // Cache the result if retrieval was successful
            if (jwksResult.Status == JwksRetrievalStatus.Success)
            {
                // Only successes are cached, so a failure is retried once the one-minute cooldown
                // passes rather than after the hour-long expiry.
                _cacheService.SetCache(oidcUrl, jwksResult, _cacheExpirationInMinutes);
            }
            
            // Update last retrieval time
            _lastRetrievalTimes[oidcUrl] = DateTime.UtcNow;
            
            return jwksResult;
        }
        finally
        {
            // Releasing in finally frees the URL if the fetch throws. In that case the retrieval
            // time is not updated, so the next caller may fetch at once.
            semaphore.Release();
        }
    }
    
    private async Task<JwksResult> GetJwksFromOidcUrl(string oidcUrl)
    {
        var result = await OidcDiscoveryHelper.GetJsonWebKeysAsync(
            _httpClientFactory.CreateClient("HttpClient-UntrustedServers"),
            oidcUrl);

        // Unrecognised error kinds fall back to DiscoveryFailed with the helper's message.
        // JwksUriMissing is the only failure that carries no message.
        return result.ErrorKind switch
        {
            JwksFetchErrorKind.None            => new JwksResult(result.Keys, JwksRetrievalStatus.Success),
            JwksFetchErrorKind.DiscoveryFailed => new JwksResult(null, JwksRetrievalStatus.DiscoveryFailed, result.ErrorMessage),
            JwksFetchErrorKind.JwksUriMissing  => new JwksResult(null, JwksRetrievalStatus.JwksUriMissing),
            JwksFetchErrorKind.HttpRequestFailed   => new JwksResult(null, JwksRetrievalStatus.HttpRequestFailed, result.ErrorMessage),
            JwksFetchErrorKind.DeserializationFailed => new JwksResult(null, JwksRetrievalStatus.DeserializationFailed, result.ErrorMessage),
            _                                  => new JwksResult(null, JwksRetrievalStatus.DiscoveryFailed, result.ErrorMessage)
        };
    }
}

public record JwksResult( JsonWebKeysDTO? Keys, JwksRetrievalStatus Status, string? Error = null );
