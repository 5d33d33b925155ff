/*
 * Holds a required match rule made of a type string and a value string.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class InjectHTTPMatchDTO
    {
        [Required, JsonPropertyName("type")]
        public string Type { get; set; }

        [Required, JsonPropertyName("value")]
        public string Value { get; set; }
    } 
}
