/*
 * Lets Newtonsoft.Json read and write System.Text.Json JsonObject values by passing them through
 * JSON text.
 */
using System;
using System.Text.Json.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Syteto.Common.Json.Converters;

public class JsonObjectNewtonsoftConverter : JsonConverter<JsonObject>
{
    public override JsonObject ReadJson(JsonReader reader, Type objectType, JsonObject existingValue,
        bool hasExistingValue, JsonSerializer serializer)
    {
        // A null token returns null before JObject.Load, which expects an object.
        if (reader.TokenType == JsonToken.Null)
        {
            return null;
        }
        // JObject.Load consumes the whole object, and System.Text.Json reparses its text.
        return JsonNode.Parse(JObject.Load(reader).ToString()) as JsonObject;
    }

    public override void WriteJson(JsonWriter writer, JsonObject value, JsonSerializer serializer)
    {
        // Written raw so Newtonsoft emits the JSON text as is, not as a quoted string.
        writer.WriteRawValue(value.ToString());
    }
}
