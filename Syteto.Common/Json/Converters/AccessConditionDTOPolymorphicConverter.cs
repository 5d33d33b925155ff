/*
 * Reads and writes AccessConditionV2DTO values as their concrete subtypes. It uses the same
 * "integrationType" discriminator strings as the integration converter, but maps them to access
 * condition classes. Read copies the reader, parses the copy into a JsonDocument to find the
 * discriminator, then deserializes from the original reader as the matching subtype with the same
 * options. Write switches on the runtime type and serializes the value as that subtype.
 */
using Syteto.Common.DTO.Tenant.AccessCondition.V2;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

class AccessConditionDTOPolymorphicConverter: JsonConverter<AccessConditionV2DTO>
{
    public override bool CanConvert(Type typeToConvert) => typeof(AccessConditionV2DTO).IsAssignableFrom(typeToConvert);

    public override AccessConditionV2DTO Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Make a copy of the reader to peek at the given Json without forwarding the original reader
        var readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        // The copy is a separate struct, so parsing it leaves the original reader on the opening
        // brace. The chosen subtype deserializer then consumes the full object and leaves the
        // reader after it.
        using var document = JsonDocument.ParseValue(ref readerClone);

        if (!document.RootElement.TryGetProperty("integrationType", out var typeProperty))
        {
            throw new JsonException("Json does not contain element 'integrationType'");
        }

        // A property that holds a number or an object makes GetString throw
        // InvalidOperationException. A JSON null or an unlisted string reaches the default arm.
        switch (typeProperty.GetString())
        {
            case "CrowdStrike":
                return JsonSerializer.Deserialize<CrowdStrikeAccessConditionDTO>(ref reader, options);
            case "WizIntegrationApi":
                return JsonSerializer.Deserialize<WizAccessConditionDTO>(ref reader, options);
            case "SytetoGeoIPCondition":
                return JsonSerializer.Deserialize<GeoIPAccessConditionDTO>(ref reader, options);
            case "SytetoTimeCondition":
                return JsonSerializer.Deserialize<TimeAccessConditionDTO>(ref reader, options);
            default:
                throw new JsonException("Unknown AccessCondition Integration Type value");
        }
    }

    public override void Write(Utf8JsonWriter writer, AccessConditionV2DTO value, JsonSerializerOptions options)
    {
        // Any other subtype matches no case and writes nothing.
        switch (value)
        {
            case CrowdStrikeAccessConditionDTO cs:
                JsonSerializer.Serialize(writer, cs, options);
                break;
            case WizAccessConditionDTO wiz:
                JsonSerializer.Serialize(writer, wiz, options);
                break;
            case GeoIPAccessConditionDTO g:
                JsonSerializer.Serialize(writer, g, options);
                break;
            case TimeAccessConditionDTO t:
                JsonSerializer.Serialize(writer, t, options);
                break;
        }
    }
}
