/*
 * Carries optional filter values used to pick one credential provider when an access policy has
 * several: an account name, an AWS access key ID, an HTTP header name and value, and an HTTP body
 * field path and value.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema("Filter for multi-credential provider access policy credential request")]
public class ConnectionMetadata
{
    /// <summary>
    /// Each property defaults to an empty string, so a key missing from the JSON yields "" rather
    /// than null. An explicit null in the JSON still sets the property to null.
    /// </summary>
    [SwaggerSchema("The Snowflake username to filter on")]
    [JsonPropertyName("accountName")]
    public string AccountName { get; set; } = string.Empty;

    [SwaggerSchema("The AWS access key ID to filter on")]
    [JsonPropertyName("accessKeyId")]
    public string AccessKeyId { get; set; } = string.Empty;
    [SwaggerSchema("The Header Name to filter on")]
    [JsonPropertyName("headerName")]
    public string HeaderName { get; set; } = string.Empty;
    [SwaggerSchema("The Header Value to filter on")]
    [JsonPropertyName("headerValue")]
    public string HeaderValue { get; set; } = string.Empty;
    /// <summary>
    /// Body filters come as a pair: the path names a field in the HTTP body, and the value is what
    /// that field is compared with.
    /// </summary>
    [SwaggerSchema("The HTTP Body Field Path to filter on")]
    [JsonPropertyName("httpBodyFieldPath")]
    public string HttpBodyFieldPath { get; set; } = string.Empty;
    [SwaggerSchema("The HTTP Body Field Value to filter on")]
    [JsonPropertyName("httpBodyFieldValue")]
    public string HttpBodyFieldValue { get; set; } = string.Empty;
}
