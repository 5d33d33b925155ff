/*
 * Produces AWS identity evidence for attestation: the instance identity document and its
 * signature, plus the headers of a signed STS GetCallerIdentity request. The signature is computed
 * locally with the instance role's temporary credentials; this class builds the headers but does
 * not send the STS request. Every metadata read goes through GetMetadata, which fetches a fresh
 * IMDSv2 session token before each GET. SignStsGetCallerIdentity and SignV4 are static and take
 * the time as a parameter, so the same inputs give the same headers.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.Common.DTO.Agent.Assesment;

namespace Syteto.AgentController.Business.Services.Clients;

/// <summary>
/// Reads the instance identity and role credentials from AWS instance metadata (IMDSv2) and signs
/// an STS GetCallerIdentity request with them. SYTETO_AWS_METADATA_URL sets the metadata address.
/// </summary>
public class AWSClient : IAWSClient
{
    public const string DefaultMetadataUrl = "http://169.254.169.254";
    public const string StsBody = "Action=GetCallerIdentity&Version=2011-06-15";

    private readonly HttpClient _httpClient;

    public AWSClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
        // Trimming, then adding one slash, makes relative paths such as latest/api/token resolve
        // below the base; without the trailing slash the last segment of a custom address would be
        // replaced.
        _httpClient.BaseAddress = new Uri((Environment.GetEnvironmentVariable("SYTETO_AWS_METADATA_URL") ?? DefaultMetadataUrl).TrimEnd('/') + "/");
        // A host with no metadata service fails each request after two seconds, and the timeout
        // reaches the caller as an exception.
        _httpClient.Timeout = TimeSpan.FromSeconds(2);
    }

    public Task<string> GetIMDSv2InstanceDocument() => GetMetadata("latest/dynamic/instance-identity/document");

    public Task<string> GetIMDSv2InstanceSignature() => GetMetadata("latest/dynamic/instance-identity/signature");

    public async Task<StsGetCallerIdentityDTO> GetAWSRoleSignature()
    {
        // The region comes from the identity document, so this method makes its own pair of
        // requests for it.
        var region = JsonDocument.Parse(await GetIMDSv2InstanceDocument()).RootElement.GetProperty("region").GetString();
        // The listing gives one role name per line; only the first is used.
        var role = (await GetMetadata("latest/meta-data/iam/security-credentials/")).Split('\n')[0].Trim();
        // The AccessKeyId, SecretAccessKey and Token fields of the credential JSON fill
        // RoleCredentials.
        var credentials = JsonSerializer.Deserialize<RoleCredentials>(await GetMetadata($"latest/meta-data/iam/security-credentials/{role}"));

        return new StsGetCallerIdentityDTO
        {
            Region = region,
            Headers = SignStsGetCallerIdentity(region, credentials.AccessKeyId, credentials.SecretAccessKey, credentials.Token, DateTime.UtcNow)
        };
    }

    /// <summary>
    /// The headers of a SigV4-signed POST of StsBody to the region's STS endpoint.
    /// </summary>
    public static Dictionary<string, string> SignStsGetCallerIdentity(string region, string accessKeyId, string secretAccessKey,
        string sessionToken, DateTime now)
    {
        // Basic format with a literal T and Z; now is taken as UTC, since the Z is written
        // whatever its Kind. The first eight characters become the scope date.
        var amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        // Ordinal sorting keeps the lower-case names in the byte order SigV4 requires for both the
        // canonical headers and the signed-header list.
        var headers = new SortedDictionary<string, string>(StringComparer.Ordinal)
        {
            ["content-type"] = "application/x-www-form-urlencoded; charset=utf-8",
            ["host"] = $"sts.{region}.amazonaws.com",
            ["x-amz-date"] = amzDate
        };
        // Temporary role credentials carry a session token that must be signed too; without one
        // the header is left out of both the signature and the result.
        if (!string.IsNullOrEmpty(sessionToken))
        {
            headers["x-amz-security-token"] = sessionToken;
        }

        var authorization = SignV4("POST", region, "sts", headers, StsBody, accessKeyId, secretAccessKey);
        // The returned names are capitalised for sending; header names are case-insensitive, so
        // they still match the lower-case names that were signed.
        var result = new Dictionary<string, string>
        {
            ["Content-Type"] = headers["content-type"],
            ["Host"] = headers["host"],
            ["X-Amz-Date"] = amzDate,
            ["Authorization"] = authorization
        };
        if (headers.TryGetValue("x-amz-security-token", out var token))
        {
            result["X-Amz-Security-Token"] = token;
        }

        return result;
    }

    /// <summary>
    /// The SigV4 Authorization header of a request to the path "/" without a query. The headers are
    /// the lower-case names and trimmed values to sign; they include host and x-amz-date.
    /// </summary>
    public static string SignV4(string method, string region, string service, SortedDictionary<string, string> headers,
        string body, string accessKeyId, string secretAccessKey)
    {
        var amzDate = headers["x-amz-date"];
        var date = amzDate[..8];
        var signedHeaders = string.Join(";", headers.Keys);
        // Canonical request: method, path /, empty query, each header as name:value with a
        // newline, a blank line, the signed-header list and the hex SHA-256 of the body. Values
        // are used exactly as given, not trimmed here.
        var canonicalRequest = $"{method}\n/\n\n{string.Concat(headers.Select(h => $"{h.Key}:{h.Value}\n"))}\n{signedHeaders}\n{Hex(SHA256.HashData(Encoding.UTF8.GetBytes(body)))}";
        var scope = $"{date}/{region}/{service}/aws4_request";
        var stringToSign = $"AWS4-HMAC-SHA256\n{amzDate}\n{scope}\n{Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonicalRequest)))}";

        // The signing key comes from chaining HMAC-SHA256 over date, region, service and
        // aws4_request, starting from AWS4 plus the secret.
        var key = Encoding.UTF8.GetBytes("AWS4" + secretAccessKey);
        foreach (var part in new[] { date, region, service, "aws4_request" })
        {
            key = HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(part));
        }

        var signature = Hex(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(stringToSign)));
        return $"AWS4-HMAC-SHA256 Credential={accessKeyId}/{scope}, SignedHeaders={signedHeaders}, Signature={signature}";
    }

    /// <summary>
    /// SigV4 expects lower-case hex digests.
    /// </summary>
    private static string Hex(byte[] bytes) => Convert.ToHexStringLower(bytes);

    /// <summary>
    /// IMDSv2: a session token first, then the path with it.
    /// </summary>
    private async Task<string> GetMetadata(string path)
    {
        // The token is asked for with a 21600-second (six-hour) lifetime, yet a new one is fetched
        // for every path instead of reused.
        using var tokenRequest = new HttpRequestMessage(HttpMethod.Put, "latest/api/token");
        tokenRequest.Headers.Add("X-aws-ec2-metadata-token-ttl-seconds", "21600");
        // A non-success status throws HttpRequestException here, and likewise for the GET below.
        using var tokenResponse = (await _httpClient.SendAsync(tokenRequest)).EnsureSuccessStatusCode();
        var token = await tokenResponse.Content.ReadAsStringAsync();

        using var request = new HttpRequestMessage(HttpMethod.Get, path);
        request.Headers.Add("X-aws-ec2-metadata-token", token);
        using var response = (await _httpClient.SendAsync(request)).EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    private class RoleCredentials
    {
        [JsonPropertyName("AccessKeyId")] public string AccessKeyId { get; set; }
        [JsonPropertyName("SecretAccessKey")] public string SecretAccessKey { get; set; }
        [JsonPropertyName("Token")] public string Token { get; set; }
    }
}
