/*
 * Reads and writes TenantAwareSqsMessage subtypes, picking the concrete message class from the
 * enum value named by the object's "Type" property. Read peeks at that property through a copy of
 * the reader, parses it into SqsMessageType, then deserializes from the original reader, which has
 * not moved. Write serializes a ManagedGitLabAccountCredentialProviderSqsMessage as that concrete
 * type.
 */
using Syteto.Common.DTO.Sqs;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

#pragma warning disable CA1812 // Class is not used (it is being used, to support JSON deserialization)

internal class TenantAwareSqsMessagePolymorphicConverter : JsonConverter<TenantAwareSqsMessage>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return typeof(TenantAwareSqsMessage).IsAssignableFrom(typeToConvert);
    }

    public override TenantAwareSqsMessage Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        Utf8JsonReader readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        using JsonDocument jsonObj = JsonDocument.ParseValue(ref readerClone);
        // The property name is matched exactly, with a capital T, unlike the lowercase "type" used
        // by the other converters here.
        if (!jsonObj.RootElement.TryGetProperty("Type", out JsonElement jsonElement))
        {
            throw new JsonException("Json does not contain element 'type'");
        }

        // The enum name is matched case-sensitively against the property's text.
        if (!Enum.TryParse(jsonElement.ToString(), out SqsMessageType messageType))
        {
            throw new JsonException("Unknown TenantAware SQS Message Type value");
        }

        return messageType switch
        {
            SqsMessageType.ManagedGitLabAccountCredentialProvider => JsonSerializer.Deserialize<ManagedGitLabAccountCredentialProviderSqsMessage>(ref reader, options),
        };
    }

    public override void Write(
        Utf8JsonWriter writer,
        TenantAwareSqsMessage value,
        JsonSerializerOptions options)
    {
        if (value is ManagedGitLabAccountCredentialProviderSqsMessage gitLabAcctMessage)
        {
            JsonSerializer.Serialize(writer, gitLabAcctMessage, options);
        }
    }
}
