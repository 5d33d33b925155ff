/*
 * Returns two string arrays. The DynamicRequests property is serialized under the JSON key
 * "parameters", so the C# name and the wire name differ.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema(Title = "ParametersResponse")]
public class ApiParametersResponse
{
    [JsonPropertyName("parameters")]
    public string[] DynamicRequests { get; set; }

    [JsonPropertyName("credentialNames")]
    public string[] CredentialNames { get; set; }
}
