/*
 * Abstract base for log stream destinations. LogStreamDTOPolymorphicConverter handles JSON
 * conversion, and the Swagger subtype attributes map each "type" discriminator value to one of
 * four destination classes. Each subclass constructor sets Type to its own enum member, so
 * instances carry a matching discriminator from construction.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Stream;

[SwaggerTag("Log Stream", null!)]
[SwaggerSchema("Individual Log Stream")]
[JsonConverter(typeof(LogStreamDTOPolymorphicConverter))]
[SwaggerDiscriminator("type")]
[SwaggerSubType(typeof(LogStreamAWSS3DestinationDTO), DiscriminatorValue = "AwsS3Bucket")]
[SwaggerSubType(typeof(LogStreamGCSBucketDestinationDTO), DiscriminatorValue = "GcsBucket")]
[SwaggerSubType(typeof(LogStreamCrowdstrikeDestinationDTO), DiscriminatorValue = "CrowdstrikeHttpEventCollector")]
[SwaggerSubType(typeof(LogStreamSplunkDestinationDTO), DiscriminatorValue = "SplunkHttpEventCollector")]
public abstract class LogStreamDTO : EntityDTO
{
    public int Id { get; set; }

    /// <summary>
    /// DataType is a free-form required string, and no attribute here restricts it to particular
    /// values.
    /// </summary>
    [Required]
    [SwaggerSchema("Log Stream Data Type (e.g. AuditLogs, etc.)")]
    public string DataType { get; set; }

    /// <summary>
    /// Type is not set here; each concrete subclass assigns it in its constructor.
    /// </summary>
    [Required]
    [SwaggerSchema("Log Stream Destination Type")]
    public LogStreamDestinationType Type { get; set; }

    /// <summary>
    /// JsonPropertyName pins the three transaction counters to camel-case names wherever the
    /// serializer honors the attribute. All three counters default to zero.
    /// </summary>
    [JsonPropertyName("inProgTransactionCount")]
    [SwaggerSchema("Log Stream In Progress Transaction Count")]
    public int InProgTransactionCount { get; set; }
    [JsonPropertyName("completedTransactionCount")]
    [SwaggerSchema("Log Stream Completed Transaction Count")]
    public int CompletedTransactionCount { get; set; }
    [JsonPropertyName("erroredTransactionCount")]
    [SwaggerSchema("Log Stream Errored Transaction Count")]
    public int ErroredTransactionCount { get; set; }
}
