/*
 * Maps bool to the JSON strings "yes" and "no": any casing of "yes" reads as true, every other
 * string reads as false, and writes emit lowercase "yes" or "no".
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

public sealed class CrowdStrikeBooleanConverter : JsonConverter<bool>
{
    public override bool Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
        => reader.GetString()!.Equals("yes", StringComparison.OrdinalIgnoreCase);

    public override void Write(
        Utf8JsonWriter writer,
        bool value,
        JsonSerializerOptions options)
        => writer.WriteStringValue(value ? "yes" : "no");
}
