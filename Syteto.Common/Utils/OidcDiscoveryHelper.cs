/*
 * Fetches an OpenID Connect discovery document and a JSON Web Key Set over HTTP, reporting
 * failures as result structs with an error kind and message instead of throwing. The base URL is
 * validated and given the well-known discovery path, then downloaded and parsed, and endpoint
 * strings are read from the parsed document. Key retrieval chains these: it reads jwks_uri from
 * discovery and downloads the keys from there. If the discovery download fails, it treats the
 * given URL itself as the key set endpoint.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Syteto.Common.DTO.IdentityServer;

namespace Syteto.Common.Utils;

/// <summary>
/// Document is default whenever ErrorKind is not None, so callers check Succeeded before reading
/// it.
/// </summary>
internal readonly record struct DiscoveryDocumentResult(
    JsonElement Document,
    DiscoveryDocumentErrorKind ErrorKind = DiscoveryDocumentErrorKind.None,
    string? ErrorMessage = null)
{
    public bool Succeeded => ErrorKind == DiscoveryDocumentErrorKind.None;
}

/// <summary>
/// In every result built below, Keys is non-null only when ErrorKind is None.
/// </summary>
internal readonly record struct JwksFetchResult(
    JsonWebKeysDTO? Keys,
    JwksFetchErrorKind ErrorKind,
    string? ErrorMessage = null);

/// <summary>
/// Shared HTTP/discovery helpers used by both <see cref="IdpHelper"/> and
/// <see cref="HttpHelper"/> without introducing a circular dependency between
/// those two classes.
/// </summary>
internal static class OidcDiscoveryHelper
{
    private const string OpenIdConfigurationPath = "/.well-known/openid-configuration";
    private const string JwksUriPropertyName = "jwks_uri";

    internal static bool TryBuildDiscoveryUri(string identityServerUrl, bool requireHttps, out Uri? discoveryUri)
    {
        discoveryUri = null;

        if (!Uri.TryCreate(identityServerUrl, UriKind.Absolute, out var identityServerUri))
        {
            return false;
        }

        // The scheme is checked only when requireHttps is true, and the comparison ignores case.
        if (requireHttps && !string.Equals(identityServerUri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        discoveryUri = BuildDiscoveryUri(identityServerUri);
        return true;
    }

    /// <summary>
    /// Example: a base path of /tenant/ becomes /tenant/.well-known/openid-configuration and an
    /// empty path becomes just the well-known path. A path already ending in the well-known path,
    /// with or without a trailing slash, is kept with the slash trimmed.
    /// </summary>
    internal static Uri BuildDiscoveryUri(Uri identityServerUri)
    {
        var identityServerPath = identityServerUri.AbsolutePath.TrimEnd('/');
        if (identityServerPath.EndsWith(OpenIdConfigurationPath, StringComparison.OrdinalIgnoreCase))
        {
            return new UriBuilder(identityServerUri)
            {
                Path = identityServerPath,
            }.Uri;
        }

        var discoveryUri = new UriBuilder(identityServerUri);
        // UriBuilder keeps the scheme, host and port; only the path is replaced.
        var normalizedPath = discoveryUri.Path.TrimEnd('/');
        discoveryUri.Path = string.IsNullOrEmpty(normalizedPath)
            ? OpenIdConfigurationPath
            : normalizedPath + OpenIdConfigurationPath;

        return discoveryUri.Uri;
    }

    internal static async Task<DiscoveryDocumentResult> GetDiscoveryDocumentAsync(HttpClient client, string identityServerUrl, bool requireHttps)
    {
        if (!TryBuildDiscoveryUri(identityServerUrl, requireHttps, out var discoveryUri))
        {
            return new DiscoveryDocumentResult(default, DiscoveryDocumentErrorKind.InvalidIdentityServerUrl);
        }

        try
        {
            using var response = await client.GetAsync(discoveryUri);
            response.EnsureSuccessStatusCode();
            using var document = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
            // Clone copies the root element so it stays usable after the using statement disposes
            // the JsonDocument.
            return new DiscoveryDocumentResult(document.RootElement.Clone());
        }
        catch (Exception ex)
        {
            // Any exception, whether a non-success status, a network error or invalid JSON,
            // becomes RetrievalFailed carrying the exception message.
            return new DiscoveryDocumentResult(default, DiscoveryDocumentErrorKind.RetrievalFailed, ex.Message);
        }
    }

    internal static bool TryGetStringProperty(JsonElement document, string propertyName, out string? propertyValue)
    {
        propertyValue = null;

        if (!document.TryGetProperty(propertyName, out var propertyElement))
        {
            return false;
        }

        if (propertyElement.ValueKind != JsonValueKind.String)
        {
            return false;
        }

        propertyValue = propertyElement.GetString();
        // A string property that is empty or whitespace still yields false, although propertyValue
        // then holds that string.
        return !string.IsNullOrWhiteSpace(propertyValue);
    }

    /// <summary>
    /// Returns a single error kind per failure: DiscoveryFailed, HttpRequestFailed,
    /// DeserializationFailed or JwksUriMissing.
    /// </summary>
    internal static async Task<JwksFetchResult> GetJsonWebKeysAsync(HttpClient client, string identityServerUrl)
    {
        // Try discovery document first (standard OIDC location)
        var discoveryResult = await GetDiscoveryDocumentAsync(client, identityServerUrl, requireHttps: true);

        // Keys are fetched over HTTPS only, so an invalid or plain http URL is not fetched at all.
        if (discoveryResult.ErrorKind == DiscoveryDocumentErrorKind.InvalidIdentityServerUrl)
        {
            return new JwksFetchResult(null, JwksFetchErrorKind.DiscoveryFailed, "Invalid HTTPS identity server URL.");
        }

        // The direct fallback runs when the discovery document could not be retrieved. Both error
        // messages are combined for the caller.
        if (!discoveryResult.Succeeded)
        {
            // Fallback: fetch directly using the issuer URL as JWKS endpoint
            // (used by workload identity providers whose URL is already the JWKS endpoint)
            string directKeys;
            try
            {
                // Reaching this point means the URL passed the absolute-HTTPS check, so the direct
                // fetch also goes over HTTPS.
                using var directResponse = await client.GetAsync(identityServerUrl);
                directResponse.EnsureSuccessStatusCode();
                directKeys = await directResponse.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                return new JwksFetchResult(null, JwksFetchErrorKind.HttpRequestFailed,
                    $"Discovery failed: {discoveryResult.ErrorMessage}. Direct fetch failed: {ex.Message}");
            }

            JsonWebKeysDTO? keyData;
            try
            {
                keyData = JsonSerializer.Deserialize<JsonWebKeysDTO>(directKeys);
            }
            catch (Exception ex)
            {
                return new JwksFetchResult(null, JwksFetchErrorKind.DeserializationFailed,
                    $"Discovery failed: {discoveryResult.ErrorMessage}. Direct fetch deserialization failed: {ex.Message}");
            }

            // A body of JSON null gives a null keyData; both null cases are reported as
            // DeserializationFailed.
            if (keyData?.Keys != null)
            {
                return new JwksFetchResult(keyData, JwksFetchErrorKind.None);
            }
            return new JwksFetchResult(null, JwksFetchErrorKind.DeserializationFailed,
                $"Discovery failed: {discoveryResult.ErrorMessage}. Direct fetch returned invalid keys.");
        }

        // A missing, non-string or blank jwks_uri gives JwksUriMissing with no message.
        if (!TryGetStringProperty(discoveryResult.Document, JwksUriPropertyName, out var jwksUri))
        {
            return new JwksFetchResult(null, JwksFetchErrorKind.JwksUriMissing);
        }

        // The null-forgiving operator relies on TryGetStringProperty returning true only with a
        // non-blank value. A plain http jwks_uri is refused and reported as DiscoveryFailed.
        if (!jwksUri!.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            return new JwksFetchResult(null, JwksFetchErrorKind.DiscoveryFailed, "The jwks_uri is not an HTTPS URL.");
        }

        string stringData;
        try
        {
            using var response = await client.GetAsync(jwksUri);
            response.EnsureSuccessStatusCode();
            stringData = await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
            // Unlike the fallback path, these errors carry only this request's message, since
            // discovery itself succeeded.
            return new JwksFetchResult(null, JwksFetchErrorKind.HttpRequestFailed, ex.Message);
        }

        JsonWebKeysDTO? deserializedData;
        try
        {
            deserializedData = JsonSerializer.Deserialize<JsonWebKeysDTO>(stringData);
        }
        catch (Exception ex)
        {
            return new JwksFetchResult(null, JwksFetchErrorKind.DeserializationFailed, ex.Message);
        }

        if (deserializedData != null && deserializedData.Keys != null)
        {
            return new JwksFetchResult(deserializedData, JwksFetchErrorKind.None);
        }
        // When the keys are absent, the raw response body is returned as the error message.
        return new JwksFetchResult(null, JwksFetchErrorKind.DeserializationFailed, stringData);
    }
}
