/*
 * Carries the headers and region of an AWS STS GetCallerIdentity request as JSON. Headers is a
 * free-form string map rather than StsHeadersDTO, so any header names pass through unchanged.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Agent.Assesment;

[SwaggerSchema(Description = "AWS STS GetCallerIdentity request data for identity verification")]
public class StsGetCallerIdentityDTO
{
    [SwaggerSchema(Description = "HTTP headers for AWS STS GetCallerIdentity request")]
    [JsonPropertyName("headers")]
    public IDictionary<string, string> Headers { get; set; } = null!;

    [SwaggerSchema(Description = "AWS region for STS GetCallerIdentity request")]
    [JsonPropertyName("region")]
    public string Region { get; set; } = null!;
}
