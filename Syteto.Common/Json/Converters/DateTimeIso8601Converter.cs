/*
 * Reads and writes DateTime as UTC timestamp text with whole seconds and a trailing Z, formatted
 * with the invariant culture.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

#pragma warning disable CA1812 // Class is not used (it is being used, to support JSON deserialization)

public class DateTimeIso8601Converter : JsonConverter<DateTime>
{
    public override DateTime Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    => DateTime.ParseExact(
        reader.GetString()!,
        "yyyy'-'MM'-'dd'T'HH':'mm':'ssZ", 
        System.Globalization.CultureInfo.InvariantCulture,
        System.Globalization.DateTimeStyles.AdjustToUniversal);

    /// <summary>
    /// ToUniversalTime treats Local and Unspecified values as local time, so both are shifted to
    /// UTC; fractional seconds are not written.
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer,
        DateTime value,
        JsonSerializerOptions options)
        => writer.WriteStringValue(value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ", System.Globalization.CultureInfo.InvariantCulture));
}
