using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// DTO to represent the ECS Task Metadata retrieved from the Task Metadata Endpoint V4.
/// 
/// Reference documentation available from AWS:
/// 
/// https://docs.aws.amazon.com/AmazonECS/latest/userguide/task-metadata-endpoint-v4.html#task-metadata-endpoint-v4-response
/// </summary>
public class AwsEcsTaskMetadata
{
    /// <summary>
    /// JSON names match the endpoint's PascalCase keys exactly. The default serializer is
    /// case-sensitive, so a different casing leaves the field null.
    /// </summary>
    [JsonPropertyName("Cluster")]
    public string Cluster { get; set; }

    [JsonPropertyName("TaskARN")]
    public string TaskARN { get; set; }

    [JsonPropertyName("Family")]
    public string Family { get; set; }

    [JsonPropertyName("Revision")]
    public string Revision { get; set; }

    [JsonPropertyName("LaunchType")]
    public string LaunchType { get; set; }

    [JsonPropertyName("ServiceName")]
    public string ServiceName { get; set; }
}
