/*
 * Base queue message with an optional tenant id and a type, serialized through the attached JSON
 * converter.
 */
using Syteto.Common.Json.Converters;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Sqs;

[JsonConverter(typeof(TenantAwareSqsMessagePolymorphicConverter))]
public class TenantAwareSqsMessage
{
    public string? TenantId { get; set; }
    public SqsMessageType Type { get; set; }
}
