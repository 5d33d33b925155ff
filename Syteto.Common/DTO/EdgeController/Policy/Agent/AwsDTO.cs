using System.Text.Json;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Agent.Assesment;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// AWS-specific attestation data for Client Workload identification
/// </summary>
[SwaggerSchema("AWS-specific attestation data for Client Workload identification")]
public class AwsDTO
{
    /// <summary>
    /// Base64-encoded AWS instance identity document
    /// </summary>
    [SwaggerSchema(Description = "Base64-encoded AWS instance identity document")]
    [JsonPropertyName("instanceIdentityDocument")]
    public string InstanceIdentityDocument { get; set; }

    /// <summary>
    /// Base64-encoded signature for AWS instance identity document verification
    /// </summary>
    [SwaggerSchema(Description = "Base64-encoded signature for AWS instance identity document verification")]
    [JsonPropertyName("instanceIdentityDocumentSignature")]
    public string InstanceIdentityDocumentSignature { get; set; }

    /// <summary>
    /// AWS Lambda function information for serverless workload attestation
    /// </summary>
    [SwaggerSchema(Description = "AWS Lambda function information for serverless workload attestation")]
    [JsonPropertyName("lambda")]
    public LambdaDTO Lambda { get; set; }

    /// <summary>
    /// AWS ECS container and task metadata for workload attestation
    /// </summary>
    [SwaggerSchema(Description = "AWS ECS container and task metadata for workload attestation")]
    [JsonPropertyName("ecs")]
    public AwsEcsDTO AwsEcs { get; set; }

    /// <summary>
    /// AWS STS GetCallerIdentity request data for identity verification
    /// </summary>
    [SwaggerSchema(Description = "AWS STS GetCallerIdentity request data for identity verification")]
    [JsonPropertyName("stsGetCallerIdentity")]
    public StsGetCallerIdentityDTO StsGetCallerIdentity { get; set; }
}

/// <summary>
/// AWS Lambda function information for serverless workload attestation
/// </summary>
[SwaggerSchema("AWS Lambda function information for serverless workload attestation")]
public class LambdaDTO
{
    /// <summary>
    /// AWS Lambda function ARN
    /// </summary>
    [SwaggerSchema(Description = "AWS Lambda function ARN")]
    [JsonPropertyName("arn")]
    public string Arn { get; set; }
}

/// <summary>
/// AWS ECS container and task metadata for workload attestation
/// </summary>
[SwaggerSchema("AWS ECS container and task metadata for workload attestation")]
public class AwsEcsDTO
{
    /// <summary>
    /// JSON string containing AWS ECS container metadata
    /// </summary>
    [SwaggerSchema(Description = "JSON string containing AWS ECS container metadata")]
    [JsonPropertyName("containerMetadata")]
    public string Base64ContainerMetadata { get; set; }

    /// <summary>
    /// JSON string containing AWS ECS task metadata
    /// </summary>
    [SwaggerSchema(Description = "JSON string containing AWS ECS task metadata")]
    [JsonPropertyName("taskMetadata")]
    public string Base64TaskMetadata { get; set; }

    /// <summary>
    /// This is derived from Base64TaskMetadata on every get and is never serialised. Decoding,
    /// UTF-8 and JSON are parsed again on each read.
    /// </summary>
    [JsonIgnore]
    public AwsEcsTaskMetadata TaskMetadata
    {
        get
        {
            try
            {
                // A null or malformed Base64 string throws here and ends in the catch.
                var decodedBytes = Convert.FromBase64String(Base64TaskMetadata);
                var jsonString = System.Text.Encoding.UTF8.GetString(decodedBytes);
                // JSON "null" deserialises to null, so this getter can still return null.
                return JsonSerializer.Deserialize<AwsEcsTaskMetadata>(jsonString);
            }
            catch (Exception)
            {
                // Any failure gives an empty object with all fields null instead of an exception,
                // so callers cannot tell bad input from missing values.
                return new AwsEcsTaskMetadata();
            }
        }
    }
}
