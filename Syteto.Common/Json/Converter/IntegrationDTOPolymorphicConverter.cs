/*
 * Reads and writes IntegrationV2DTO values as their concrete subtypes, picking the subtype from
 * the object's "integrationType" string. Read peeks at the object through a copy of the reader,
 * then passes the untouched original reader to the serializer for the chosen subtype, using the
 * same options. Write matches the runtime type and serializes the value as that type. The four
 * discriminator strings and four subtypes have to be kept in step across both methods.
 */
using Syteto.Common.DTO.Tenant.Integration.V2;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converter;

class IntegrationDTOPolymorphicConverter: JsonConverter<IntegrationV2DTO>
{
    public override bool CanConvert(Type typeToConvert) => typeof(IntegrationV2DTO).IsAssignableFrom(typeToConvert);

    public override IntegrationV2DTO Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Make a copy of the reader to peek at the given Json without forwarding the original reader
        var readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        // Parsing moves only the copy forward. The original reader still sits on the StartObject
        // token, so the subtype deserializer reads the whole object.
        using var document = JsonDocument.ParseValue(ref readerClone);

        if (!document.RootElement.TryGetProperty("integrationType", out var typeProperty))
        {
            throw new JsonException("Json does not contain element 'integrationType'");
        }

        // Matching is exact and case-sensitive: "CrowdStrike" yields CrowdStrikeIntegrationDTO,
        // while "crowdstrike", a JSON null or any other string throws below.
        switch (typeProperty.GetString())
        {
            case "WizIntegrationApi": 
                return JsonSerializer.Deserialize<WizIntegrationDTO>(ref reader, options);
            case "CrowdStrike":
                return JsonSerializer.Deserialize<CrowdStrikeIntegrationDTO>(ref reader, options);
            case "SytetoTimeCondition":
                return JsonSerializer.Deserialize<TimeIntegrationDTO>(ref reader, options);
            case "SytetoGeoIPCondition":
                return JsonSerializer.Deserialize<GeoIPIntegrationDTO>(ref reader, options);
            default:
                throw new JsonException("Unknown Integration Type value");
        }
    }

    public override void Write(Utf8JsonWriter writer, IntegrationV2DTO value, JsonSerializerOptions options)
    {
        // A value of any other runtime type matches no case, and nothing is written.
        switch (value)
        {
            case WizIntegrationDTO wiz:
                JsonSerializer.Serialize(writer, wiz, options);
                break;
            case CrowdStrikeIntegrationDTO cs:
                JsonSerializer.Serialize(writer, cs, options);
                break;
            case TimeIntegrationDTO t:
                JsonSerializer.Serialize(writer, t, options);
                break;
            case GeoIPIntegrationDTO g:
                JsonSerializer.Serialize(writer, g, options);
                break;
        }
    }
}
