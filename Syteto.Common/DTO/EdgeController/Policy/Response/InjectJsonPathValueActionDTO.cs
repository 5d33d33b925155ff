/*
 * Describes a JSON-path action with a path, an action name and a value.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class InjectJsonPathValueActionDTO
    {
        [Required, JsonPropertyName("path")]
        public string Path { get; set; }

        /// <summary>
        /// Despite [Required], the serializer leaves "value" out of the JSON when Value is null.
        /// </summary>
        [Required, JsonPropertyName("value"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string Value { get; set; }

        [Required, JsonPropertyName("action")]
        public string Action { get; set; }
    }
}
