using System;
using System.Text.Json.Serialization;
using System.Net;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tokens;

/// <summary>
/// Tenant Credential related information used in the Agent Credential Provider
/// </summary>
public class WorkloadCredential
{
    /// <summary>
    /// Stamped in UTC at construction. A deserialized payload that omits it keeps the
    /// deserialization time.
    /// </summary>
    public DateTime CreationTime { get; set; } = DateTime.UtcNow;
    /// <summary>
    /// -1 is the unset default, the same as WorkloadSingleCredential.MaxAge.
    /// </summary>
    public int MaxAge { get; set; } = -1;
    public string Credential { get; set; }
    /// <summary>
    /// Omitted from JSON when null, while Credential and Error are written even when null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string RefreshToken { get; set; }
    public string Error { get; set; }

    public WorkloadCredential()
    {
    }

    /// <summary>
    /// Constructor with error message generation
    /// </summary>
    public WorkloadCredential(WorkloadCredentialError error)
    {
        Error = ErrorMessage(error);
    }

    /// <summary>
    /// credentialProviderType changes only the Expired message.
    /// </summary>
    public WorkloadCredential(WorkloadCredentialError error, string credentialProviderType)
    {
        Error = ErrorMessage(error, credentialProviderType: credentialProviderType);
    }

    /// <summary>
    /// The status code appears by name, e.g. NotFound gives "Request failed with NotFound".
    /// </summary>
    public WorkloadCredential(WorkloadCredentialError error, HttpStatusCode code)
    {
        Error = ErrorMessage(error, code);
    }

    /// <summary>
    /// Based on the provided error, and status code, generate the error message
    /// </summary>
    /// <param name="error">The error to generate a message for</param>
    /// <returns>The generated error message if present</returns>
    private static string ErrorMessage(WorkloadCredentialError error, HttpStatusCode? code = null, string credentialProviderType = null)
    {
        // Values without a case here return null, leaving Error null. HttpStatusCode without a
        // code gives a message ending after "with ".
        return error switch
        {
            WorkloadCredentialError.InternalFailure => "Syteto Internal Error",
            WorkloadCredentialError.HttpStatusCode => $"Request failed with {code}",
            WorkloadCredentialError.Expired => GetCredentialProviderErrorMessage(credentialProviderType),
            WorkloadCredentialError.HTTPConnectionFailed => "HTTP connection failed",
            WorkloadCredentialError.Unknown => "Unknown error",
            _ => null
        };
    }

    /// <summary>
    /// Determines the correct error message into the response of the Edge Service API for a given a type of Credential Provider based scenario
    /// </summary>  
    static string GetCredentialProviderErrorMessage(string credentialProviderType)
    {
        // Matching is exact and case-sensitive. Null or any other type falls through to "Token
        // expired."
        return credentialProviderType switch
        {
            // For Basic OAuth
            "oauth-authorization-code" => "Credential provider is not authorized or token has expired, please authorize the credential provider.",
            // For MCP On Behalf of User CP
            "mcp-user-based-access-token" => "Retrieved credential has expired; the MCP user should reauthorize.",
            // For all others
            _ => "Token expired."
        };
    }
}

/// <summary>
/// Our version of a Credentials colleciton for the 3rd Party SDK RPC
/// </summary>  
public class WorkloadCredentials
{
    /// <summary>
    /// The version of the payload
    /// </summary>
    [JsonPropertyName("version")]
    public string Version { get; set; }
    /// <summary>
    /// Collections of multiple credentials
    /// </summary>
    [JsonPropertyName("credentials")]
    public List<WorkloadSingleCredential> Credentials { get; set; }
}

/// <summary>
/// Our version of a Credentials object for the 3rd Party SDK RPC
/// </summary>
[SwaggerSchema(Title = "WorkloadCredential")]
public struct WorkloadSingleCredential
{
    private string _name = default;
    private string _value = default;
    private int _maxAge = -1;

    /// <summary>
    /// The explicit constructor makes new WorkloadSingleCredential() run the field initializers, so
    /// MaxAge starts at -1. default(WorkloadSingleCredential) skips them and has MaxAge 0.
    /// </summary>
    public WorkloadSingleCredential()
    {
    }

    /// <summary>
    /// The name of the credential
    /// </summary>
    [JsonPropertyName("name")]
    public string Name
    {
        // Readonly getters avoid defensive copies when read through readonly references.
        readonly get => _name;
        set => _name = value;
    }
    /// <summary>
    /// The value of the credential, it's our token value
    /// </summary>
    [JsonPropertyName("value")]
    public string Value
    {
        readonly get => _value;
        set => _value = value;
    }
    /// <summary>
    /// When the credential will expire
    /// </summary>
    [JsonPropertyName("maxAge")]
    public int MaxAge
    {
        readonly get => _maxAge;
        set => _maxAge = value;
    }
}
