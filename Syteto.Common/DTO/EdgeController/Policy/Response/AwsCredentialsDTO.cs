/*
 * Carries a set of AWS credentials (access key ID, secret access key and session token) for one
 * service name and region, with a version string. Every property is required and serialized under
 * a fixed camel-case JSON name.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.CredentialProvider;

namespace Syteto.Common.DTO.EdgeController.Policy.Response;

public class AwsCredentialsDTO
{
    [Required, JsonPropertyName("version")]
    public string Version { get; set; }

    [Required, JsonPropertyName("serviceName")]
    public string ServiceName { get; set; }

    [Required, JsonPropertyName("region")]
    public string Region { get; set; }

    [Required, JsonPropertyName("accessKeyId")]
    public string AccessKeyId { get; set; }

    [Required, JsonPropertyName("secretAccessKey")]
    public string SecretAccessKey { get; set; }

    [Required, JsonPropertyName("sessionToken")]
    public string SessionToken { get; set; }
}
