/*
 * Supplies a type-info modifier that stops properties marked obsolete from being written.
 */
using System;
using System.Text.Json.Serialization.Metadata;

namespace Syteto.Common.Json;
public static class JsonProperties
{
    public static void IgnoreObsoleteProperties(JsonTypeInfo typeInfo)
    {
        if (typeInfo.Kind != JsonTypeInfoKind.Object)
        {
            return;
        }

        foreach (JsonPropertyInfo propertyInfo in typeInfo.Properties)
        {
            if (propertyInfo.AttributeProvider?.IsDefined(typeof(ObsoleteAttribute), true) == true)
            {
                // The check also sees obsolete attributes inherited from base members. Matching
                // properties are skipped only when writing, so incoming JSON can still set them.
                propertyInfo.ShouldSerialize = static (_, _) => false;
            }
        }
    }
}
