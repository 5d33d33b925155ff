/*
 * Converts messages derived from SqsMessageBaseDTO to and from JSON by choosing the concrete
 * message class. Reading peeks at the object's MessageType property through a copy of the reader
 * and parses it into AgentControllerSqsMessageType. It then deserializes the whole object as the
 * matching DTO from the untouched reader. Writing switches on the runtime type and serializes the
 * value as that concrete class.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.AgentController.SQS;
using Syteto.Common.DTO.AgentController.SQS.Base;

namespace Syteto.Common.Json.Converters;

internal class SqsMessageBaseDTOPolymorphicConverter : JsonConverter<SqsMessageBaseDTO>
{
    public override bool CanConvert(Type typeToConvert) => typeof(SqsMessageBaseDTO).IsAssignableFrom(typeToConvert);

    public override SqsMessageBaseDTO? Read(ref Utf8JsonReader reader, Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Utf8JsonReader is a struct, so this copy can be read to the end of the object while the
        // original stays on StartObject for the typed deserialization below.
        var readerCopy = reader;
        if (readerCopy.TokenType != JsonTokenType.StartObject) { throw new JsonException(); }

        using var document = JsonDocument.ParseValue(ref readerCopy);
        var json = document.RootElement;

        // The lookup is case-sensitive and matches the C# property name MessageType exactly.
        if (!json.TryGetProperty(nameof(SqsMessageBaseDTO.MessageType), out var messageTypeProperty))
        {
            throw new JsonException($"Json does not contain element '{nameof(SqsMessageBaseDTO.MessageType)}'");
        }

        // ToString yields a string's value or a number's raw text, so both names like ReportHealth
        // and numeric values can parse.
        if (!Enum.TryParse(messageTypeProperty.ToString(), out AgentControllerSqsMessageType messageType))
        {
            throw new JsonException("Unknown AgentController SQS Message Type value");
        }

        // Deserializing from the original reader consumes the object and leaves the reader on its
        // EndObject, as a converter's Read must.
        SqsMessageBaseDTO? result = messageType switch
        {
            AgentControllerSqsMessageType.GetAgentControllerTlsCertificate =>
                JsonSerializer.Deserialize<GetAgentControllerTlsCertificateDTO>(ref reader, options),
            AgentControllerSqsMessageType.GetKerberosAttestationCertificate =>
                JsonSerializer.Deserialize<GetKerberosAttestationCertificateDTO>(ref reader, options),
            AgentControllerSqsMessageType.PostTlsCertificate =>
                JsonSerializer.Deserialize<PostTlsCertificateDTO>(ref reader, options),
            AgentControllerSqsMessageType.RegisterAgentController =>
                JsonSerializer.Deserialize<RegisterAgentControllerDTO>(ref reader, options),
            AgentControllerSqsMessageType.ReportHealth =>
                JsonSerializer.Deserialize<ReportHealthDTO>(ref reader, options)
        };

        return result;
    }

    public override void Write(Utf8JsonWriter writer, SqsMessageBaseDTO value, JsonSerializerOptions options)
    {
        // Each case passes the value typed as its concrete class, so that class's own properties
        // are written; a value matching no case writes nothing.
        switch (value)
        {
            case GetAgentControllerTlsCertificateDTO getTlsCertificate:
                JsonSerializer.Serialize(writer, getTlsCertificate, options);
                break;
            case GetKerberosAttestationCertificateDTO getKerberosCertificate:
                JsonSerializer.Serialize(writer, getKerberosCertificate, options);
                break;
            case PostTlsCertificateDTO postTlsCertificate:
                JsonSerializer.Serialize(writer, postTlsCertificate, options);
                break;
            case RegisterAgentControllerDTO registerAgentController:
                JsonSerializer.Serialize(writer, registerAgentController, options);
                break;
            case ReportHealthDTO reportHealth:
                JsonSerializer.Serialize(writer, reportHealth, options);
                break;
        }
    }
}
