/*
 * Holds settings for an encode step: encoding, input, field template and cache duration. The class
 * is plain data with no logic.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response.Functions;

public class EncodeFunctionDTO
{
    [JsonPropertyName("encoding")]
    public string Encoding { get; set; }

    [JsonPropertyName("input")]
    public string Input { get; set; }

    [JsonPropertyName("fieldTemplate")]
    public string FieldTemplate { get; set; }

    [JsonPropertyName("cacheDuration")]
    public int CacheDuration { get; set; }
}
