/*
 * Reads and writes ContentSecurityDTO values as one of two concrete subtypes, chosen by the
 * object's "type" string. Read checks for an object and parses a copy of the reader to look up the
 * discriminator. It then deserializes from the original, unmoved reader as the chosen subtype, so
 * the whole object is read. Write serializes the value under its runtime subtype.
 */
using Syteto.Common.DTO.Tenant.ContentSecurity;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

class ContentSecurityDTOPolymorphicConverter: JsonConverter<ContentSecurityDTO>
{
    public override bool CanConvert(Type typeToConvert) => typeof(ContentSecurityDTO).IsAssignableFrom(typeToConvert);

    public override ContentSecurityDTO Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Make a copy of the reader to peek at the given Json without forwarding the original reader
        var readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        using var document = JsonDocument.ParseValue(ref readerClone);

        // The property name must match exactly in case: an object carrying "Type" instead of
        // "type" throws here.
        if (!document.RootElement.TryGetProperty("type", out var typeProperty))
        {
            throw new JsonException("Json does not contain element 'type'");
        }

        // "CrowdStrikeAIDR" selects the AIDR subtype and "McpToolAccessControl" the MCP subtype.
        // Any other string, or a null, throws.
        switch (typeProperty.GetString())
        {
            case "CrowdStrikeAIDR":
                return JsonSerializer.Deserialize<CrowdStrikeAIDRContentSecurityDTO>(ref reader, options);
            case "McpToolAccessControl":
                return JsonSerializer.Deserialize<McpToolAccessControlContentSecurityDTO>(ref reader, options);
            default:
                throw new JsonException("Unknown ContentSecurity Type value");
        }
    }

    public override void Write(Utf8JsonWriter writer, ContentSecurityDTO value, JsonSerializerOptions options)
    {
        // Any other runtime type matches no case and produces no output.
        switch (value)
        {
            case CrowdStrikeAIDRContentSecurityDTO cs:
                JsonSerializer.Serialize(writer, cs, options);
                break;
            case McpToolAccessControlContentSecurityDTO mcp:
                JsonSerializer.Serialize(writer, mcp, options);
                break;
        }
    }
}
