/*
 * Trims leading and trailing whitespace from strings on both read and write; Write trims only the
 * text it emits and leaves the caller's string unchanged.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

public class TrimWhitespaceConverter : JsonConverter<string>
{
    public override string Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
        => JsonSerializer.Deserialize<string>(ref reader, options)!.Trim();

    public override void Write(
        Utf8JsonWriter writer,
        string value,
        JsonSerializerOptions options)
        => writer.WriteStringValue(value.Trim());
}
