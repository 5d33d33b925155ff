using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Syteto.Common.Utils;

public static class ObjectExtensions
{
    public static void CopyPropertiesTo<T>(this T source, T target) where T : class
    {
        if (source == null)
        {
            throw new ArgumentNullException(nameof(source), "Source can not be null.");
        }

        if (target == null)
        {
            throw new ArgumentNullException(nameof(target), "Target can not be null.");
        }

        // This is a shallow copy: reference-type values are shared between source and target.
        foreach (var prop in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (prop.CanRead && prop.CanWrite)
            {
                var value = prop.GetValue(source);
                prop.SetValue(target, value);
            }
        }
    }

    public static string GetStableHashCode(this string str)
    {
        // Throws on null. Returns a Base64 SHA-256 digest, always 44 characters.
        return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(str)));
    }

    /// <summary>
    ///  GetHashCode gets random value for reference types unless they will override Equals and GetHashCode methods.
    ///  The following method serializes the object into json and sets hash for the same.
    ///  NOTE: Make sure to ignore any property/member that you do not need within the hash calculation to make sure your method is consistently returning same HashCode for same objects.
    /// </summary>
    private static readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions { WriteIndented = false };
    public static string GetStableHashCode(this object obj)
    {
        // The hash depends on serialized property order and values, so it only matches across runs
        // while the type shape stays the same.
        var jsonString = JsonSerializer.Serialize(obj, _jsonSerializerOptions);
        return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(jsonString)));
    }
}
