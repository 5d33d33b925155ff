using System;
using System.Net.Http;
using System.Security;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Syteto.Common.DTO.IdentityServer;

namespace Syteto.Common.Utils;

/// <summary>
/// Helper class for IDP
/// </summary>
public static partial class IdpHelper
{
    public static readonly string CredentialProviderClientTag = "credential";
    public static readonly string AdminClientTag = "api";
    public static readonly string IdentityClientTag = "identity";
    public static readonly string AdminTokenClientTag = "admin_token";
    public static readonly string UserIdentityClientTag = "user_identity";

    /// <summary>
    /// Builds "syteto:{stack}:{tenantId}:{tag}:{type}:{id}". Any empty part yields an empty string
    /// rather than an exception, so callers must check the result.
    /// </summary>
    public static string GetClientArn(string stack, string tenantId, string type, string id, string tag = "identity")
    {
        if (string.IsNullOrEmpty(stack) || string.IsNullOrEmpty(tenantId) || string.IsNullOrEmpty(type) ||
            string.IsNullOrEmpty(id))
        {
            return string.Empty;
        }

        // An explicit null tag falls back to "identity", the same as omitting it.
        tag = tag ?? "identity";

        var arn = $"syteto:{stack}:{tenantId}:{tag}:{type}:{id}";
        // The limit counts the whole string, including the fixed "syteto:" prefix and five
        // separators.
        if (arn.Length > 200)
        {
            throw new ArgumentException($"Arn length too long, {arn.Length}; {nameof(arn)}");
        }

        return arn;
    }

    /// <summary>
    /// Get client type from client id
    /// </summary>
    /// <param name="clientId"></param>
    /// <returns>Client type or Unknow</returns>
    public static IdpClientArnMetadata GetClientMetadata(string clientId)
    {
        // A part that itself contains ':' shifts the split count off six, so such ids decode as
        // Unknown.
        var split = clientId.Split(':');

        // there should be 6 sections to decode the type
        // Sample arn
        // syteto:preview:58425837-9db7-11ee-9b2a-ff3d26bf6bb0:identity:aws_role:64f4bc08-bb36-47e2-9646-185cbcf29e39
        if (split.Length != 6)
        {
            return new IdpClientArnMetadata(IdpClientTypeIdpClientType.Unknown, Guid.Empty);
        }

        // A non-GUID last part leaves claimsGuid as Guid.Empty rather than failing.
        Guid.TryParse(split[5], out var claimsGuid);
        var tag = split[3];
        var idpType = split[4];

        // determine client type
        if (tag.Equals(CredentialProviderClientTag, StringComparison.Ordinal))
        {
            return new IdpClientArnMetadata(IdpClientTypeIdpClientType.CredentialProvider, claimsGuid);
        }

        if (tag.Equals(IdentityClientTag, StringComparison.Ordinal))
        {
            var idpClientType = idpType switch
            {
                "aws_metadata" => IdpClientTypeIdpClientType.TrustProvider,
                "gcp_idtoken" => IdpClientTypeIdpClientType.TrustProvider,
                "aws_alb_jwt" => IdpClientTypeIdpClientType.TrustProvider,
                "gcp_iap_jwt" => IdpClientTypeIdpClientType.TrustProvider,
                "github_idtoken" => IdpClientTypeIdpClientType.TrustProvider,
                "gitlab_idtoken" => IdpClientTypeIdpClientType.TrustProvider,
                "terraform_idtoken" => IdpClientTypeIdpClientType.TrustProvider,
                "kubernetes_serviceaccount_token" => IdpClientTypeIdpClientType.TrustProvider,
                "oidc_id_token" => IdpClientTypeIdpClientType.TrustProvider,
                "aws_role" => IdpClientTypeIdpClientType.TrustProvider,
                "azure_metadata_service" => IdpClientTypeIdpClientType.TrustProvider,
                _ => IdpClientTypeIdpClientType.Unknown,
            };
            return new IdpClientArnMetadata(idpClientType, claimsGuid);
        }

        if (tag.Equals(AdminClientTag, StringComparison.Ordinal) &&
            idpType.Equals(AdminTokenClientTag, StringComparison.Ordinal))
        {
            // Admin token ids keep the last part as a string in Email, not as a GUID, so
            // ExternalId stays Guid.Empty.
            return new IdpClientArnMetadata(IdpClientTypeIdpClientType.AdminToken, split[5]);
        }

        if (tag.Equals(UserIdentityClientTag, StringComparison.Ordinal))
        {
            var idpClientType = idpType switch
            {
                "oidc" => IdpClientTypeIdpClientType.UserIdentityToken,
                "saml" => IdpClientTypeIdpClientType.UserIdentityToken,
                _ => IdpClientTypeIdpClientType.Unknown,
            };
            return new IdpClientArnMetadata(idpClientType, claimsGuid);
        }

        return new IdpClientArnMetadata(IdpClientTypeIdpClientType.Unknown, claimsGuid);
    }

    /// <summary>
    /// Throws if arn is null. Only the last ':' part is parsed, so any string ending in a GUID
    /// succeeds.
    /// </summary>
    public static bool TryGetResourceId(string arn, out Guid resourceId)
    {
        resourceId = Guid.Empty;

        var split = arn.Split(':');
        return Guid.TryParse(split[split.Length - 1], out resourceId);
    }

    public static async Task<string> GetTokenEndpoint(HttpClient client, string identityServerBaseUrl)
    {
        return await GetDiscoveryEndpoint(client, identityServerBaseUrl, "token_endpoint");
    }

    public static async Task<string> GetAuthorizeEndpoint(HttpClient client, string identityServerBaseUrl)
    {
        return await GetDiscoveryEndpoint(client, identityServerBaseUrl, "authorization_endpoint");
    }

    public static async Task<string> GetPushedAuthorizationEndpoint(HttpClient client, string identityServerBaseUrl)
    {
        return await GetDiscoveryEndpoint(client, identityServerBaseUrl, "pushed_authorization_request_endpoint");
    }

    /// <summary>
    /// Throws SecurityException when the property is missing, not a string, or blank.
    /// </summary>
    private static async Task<string> GetDiscoveryEndpoint(HttpClient client, string identityServerBaseUrl, string endpointPropertyName)
    {
        var discoveryDoc = await GetDiscoveryDocument(client, identityServerBaseUrl);

        if (!OidcDiscoveryHelper.TryGetStringProperty(discoveryDoc, endpointPropertyName, out var endpoint))
        {
            throw new SecurityException($"Error retrieving discovery document: missing endpoint '{endpointPropertyName}'.");
        }

        return endpoint;
    }

    private static async Task<JsonElement> GetDiscoveryDocument(HttpClient client, string identityServerBaseUrl)
    {
        // HTTPS is required here; an http base URL is reported as InvalidIdentityServerUrl.
        var result = await OidcDiscoveryHelper.GetDiscoveryDocumentAsync(client, identityServerBaseUrl, requireHttps: true);

        if (result.ErrorKind == DiscoveryDocumentErrorKind.InvalidIdentityServerUrl)
        {
            throw new SecurityException("Error retrieving discovery document: invalid HTTPS identity server URL.");
        }

        if (!result.Succeeded)
        {
            throw new SecurityException($"Error retrieving discovery document: {result.ErrorMessage}");
        }

        return result.Document;
    }

    /// <summary>
    /// Regex to validate the client id in the format
    /// syteto:{stack}:{tenant}:{identity useridentity}:{type}:{uuid}
    /// </summary>
    [GeneratedRegex("^syteto:(?<stack>\\w+):(?<tenant>[\\w-]+):(?:user_)?identity:(?<type>\\w+):(?<clientId>\\w{8}-\\w{4}-\\w{4}-\\w{4}-\\w{12})$")]
    private static partial Regex SytetoClientIdRegex();

    /// <summary>
    /// Checks if the provided client id is valid
    /// </summary>
    /// <param name="clientId"></param>
    /// <param name="tenant"></param>
    /// <returns></returns>
    public static bool IsValidClientId(string clientId, string tenant)
    {
        // The regex accepts only the "identity" and "user_identity" tags, so other ids fail even
        // with a matching tenant.
        var match = SytetoClientIdRegex().Match(clientId ?? string.Empty);
        if (!match.Success)
        {
            return false;
        }

        // The whole match plus the four named groups gives five. The optional "user_" prefix is
        // not captured, so the count stays five.
        if (match.Groups.Count != 5)
        {
            return false;
        }

        var tenantGroup = match.Groups["tenant"];
        // Ordinal, case-sensitive comparison. A null tenant never matches.
        return tenantGroup.Value == tenant;
    }

    /// <summary>
    /// Returns true if the string looks like a valid https:// CIMD document URL.
    /// CIMD per draft-ietf-oauth-client-id-metadata-document.json:
    ///  - Must be https scheme
    ///  - Must have a path component (not just a host)
    ///  - Must not reference a loopback host
    ///  - Must not contain a fragment component
    /// </summary>
    public static bool IsCimdUrl(string? clientId)
    {
        if (string.IsNullOrEmpty(clientId))
        {
            return false;
        }

        // Checked before parsing, so only the https scheme passes even if Uri would accept other
        // forms.
        if (!clientId.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        if (!Uri.TryCreate(clientId, UriKind.Absolute, out var uri))
        {
            return false;
        }

        // Block loopback targets
        if (uri.IsLoopback)
        {
            return false;
        }

        // Must have a path ( not empty and not just "/" )
        if (string.IsNullOrEmpty(uri.AbsolutePath) || uri.AbsolutePath == "/")
        {
            return false;
        }

        // MUST NOT contain a fragment component
        if (!string.IsNullOrEmpty(uri.Fragment))
        {
            return false;
        }

        // MUST NOT contain a UserInfo username and password component
        if (!string.IsNullOrEmpty(uri.UserInfo))
        {
            return false;
        }

        // MUST NOT contain query component
        if (!string.IsNullOrEmpty(uri.Query))
        {
            return false;
        }

        return true;
    }
}
