/*
 * Builds a description of each public property of a type for clients. Get walks the properties of
 * T, reads the title, description and flags through AttributeHelper, and keys each entry by the
 * property's JSON name. Serialize turns that map into JSON text. Only string properties get a
 * value and a data type; all others get empty strings for both.
 */
using Syteto.Common.Utils;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Web;

public static class DTOMetadata
{
    public static Dictionary<string, PropertyMetaData> Get<T>(T value = default) where T : new()
    {
        // A null value, such as the default argument for a class type, is replaced by a fresh
        // instance, so the property defaults of T are reported.
        if (value == null)
        {
            value = new T();
        }

        Dictionary<string, PropertyMetaData> dictionary = [];

        foreach (var prop in typeof(T).GetProperties())
        {
            PropertyMetaData metaData = new()
            {
                Title = AttributeHelper.GetDisplayName(prop),
                Description = AttributeHelper.GetDescription(prop),
                Value = ToValue(prop.PropertyType, prop.GetValue(value)),
                DataType = ToString(prop.PropertyType),
                Required = AttributeHelper.IsRequired(prop),
                Readonly = AttributeHelper.IsReadonly(prop),
                Password = AttributeHelper.IsPassword(prop)
            };

            // Add throws if two properties resolve to the same JSON name.
            dictionary.Add(AttributeHelper.GetJsonName(prop), metaData);
        }

        return dictionary;
    }

    public static string Serialize<T>(T value = default) where T : new()
    {
        return JsonSerializer.Serialize(Get(value));
    }

    private static string ToValue(Type type, object value)
    {
        if (type.ToString() == "System.String")
        {
            if (value == null)
            {
                return "";
            }
            return value.ToString();
        }

        return "";
    }

    private static string ToString(Type type)
    {
        if (type.ToString() == "System.String")
        {
            return "string";
        }

        return "";
    }
}
