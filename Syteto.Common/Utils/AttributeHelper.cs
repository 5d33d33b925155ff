/*
 * Reads metadata for one property from its attributes: a JSON name, display name, description, and
 * read-only, password and required flags. Each method looks up one attribute type and falls back
 * when it is absent: to the CLR property name for the JSON name, to an empty string for text, and
 * to false for flags.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text.Json.Serialization;

namespace Syteto.Common.Utils;

public static class AttributeHelper
{
    public static string GetJsonName(PropertyInfo info)
    {
        return info.GetCustomAttribute<JsonPropertyNameAttribute>()?.Name ?? info.Name;
    }

    public static string GetDisplayName(PropertyInfo info)
    {
        return info.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? "";
    }

    public static string GetDescription(PropertyInfo info)
    {
        return info.GetCustomAttribute<DescriptionAttribute>()?.Description ?? "";
    }

    public static bool IsReadonly(PropertyInfo info)
    {
        var attribute = info.GetCustomAttribute<ReadOnlyAttribute>();
        return attribute is { IsReadOnly: true };
    }

    public static bool IsPassword(PropertyInfo info)
    {
        var attribute = info.GetCustomAttribute<PasswordPropertyTextAttribute>();
        return attribute is { Password: true };
    }

    public static bool IsRequired(PropertyInfo info)
    {
        var attribute = info.GetCustomAttribute<RequiredAttribute>();
        // A [Required] that sets AllowEmptyStrings to true is reported as not required.
        return attribute is { AllowEmptyStrings: false };
    }
}
