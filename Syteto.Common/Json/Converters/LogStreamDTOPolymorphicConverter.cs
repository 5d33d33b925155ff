/*
 * Reads and writes the LogStreamDTO family by mapping the "type" property to a
 * LogStreamDestinationType value, and that value to a concrete destination DTO. Read peeks at
 * "type" through a copy of the reader, then deserializes the chosen type from the original reader,
 * which has not moved. Write tests the runtime type against each of the four destination DTOs and
 * serializes the value as that type.
 */
using Syteto.Common.DTO.Tenant.Stream;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

#pragma warning disable CA1812 // Class is not used (it is being used, to support JSON deserialization)

internal class LogStreamDTOPolymorphicConverter : JsonConverter<LogStreamDTO>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return typeof(LogStreamDTO).IsAssignableFrom(typeToConvert);
    }

    public override LogStreamDTO Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A struct copy of the reader, so parsing it does not move reader off the StartObject
        // token.
        Utf8JsonReader readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        using JsonDocument jsonObj = JsonDocument.ParseValue(ref readerClone);
        if (!jsonObj.RootElement.TryGetProperty("type", out JsonElement jsonElement))
        {
            throw new JsonException("Json does not contain element 'type'");
        }

        // For a string element, ToString gives its text. Enum.TryParse matches that text against
        // the enum names case-sensitively, so "AwsS3Bucket" parses and "awss3bucket" does not.
        if (!Enum.TryParse(jsonElement.ToString(), out LogStreamDestinationType destType))
        {
            throw new JsonException("Unknown LogStreamDestinationType value");
        }

        return destType switch
        {
            LogStreamDestinationType.AwsS3Bucket => JsonSerializer.Deserialize<LogStreamAWSS3DestinationDTO>(ref reader, options),
            LogStreamDestinationType.GcsBucket => JsonSerializer.Deserialize<LogStreamGCSBucketDestinationDTO>(ref reader, options),
            LogStreamDestinationType.SplunkHttpEventCollector => JsonSerializer.Deserialize<LogStreamSplunkDestinationDTO>(ref reader, options),
            LogStreamDestinationType.CrowdstrikeHttpEventCollector => JsonSerializer.Deserialize<LogStreamCrowdstrikeDestinationDTO>(ref reader, options),
        };
    }

    public override void Write(
        Utf8JsonWriter writer,
        LogStreamDTO value,
        JsonSerializerOptions options)
    {
        // Each pattern binds the value as its concrete type, so Serialize is called for that type
        // rather than for LogStreamDTO.
        if (value is LogStreamAWSS3DestinationDTO awsDestination)
        {
            JsonSerializer.Serialize(writer, awsDestination, options);
        }

        if (value is LogStreamGCSBucketDestinationDTO gcsDestination)
        {
            JsonSerializer.Serialize(writer, gcsDestination, options);
        }

        if (value is LogStreamSplunkDestinationDTO splunkDestination)
        {
            JsonSerializer.Serialize(writer, splunkDestination, options);
        }

        if (value is LogStreamCrowdstrikeDestinationDTO csDestination)
        {
            JsonSerializer.Serialize(writer, csDestination, options);
        }
    }
}
