/*
 * Carries one property's description for JSON output, with lowercase wire names fixed by the
 * JsonPropertyName attributes.
 */
using Syteto.Common.Utils;
using System.Text.Json.Serialization;

namespace Syteto.Common.Web;

public class PropertyMetaData
{
    [JsonPropertyName("title")]
    public string Title { get; set; }

    [JsonPropertyName("description")]
    public string Description { get; set; }

    [JsonPropertyName("value")]
    public string Value { get; set; }

    [JsonPropertyName("datatype")]
    public string DataType { get; set; }

    [JsonPropertyName("required")]
    public bool Required { get; set; }

    [JsonPropertyName("readonly")]
    public bool Readonly { get; set; }

    [JsonPropertyName("password")]
    public bool Password { get; set; }

    /// <summary>
    /// Lets callers such as DTOMetadata fill the values through an object initializer.
    /// </summary>
    public PropertyMetaData() { }
}
