/*
 * Holds filters to inject: a content type, an HTTP match rule and an array of JSON-path value
 * actions for the body.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class InjectSnowflakeFiltersDTO
    {
        [Required, JsonPropertyName("contentType")]
        public string ContentType { get; set; }

        [Required, JsonPropertyName("match")]
        public InjectHTTPMatchDTO Match { get; set; }

        [Required, JsonPropertyName("body")]
        public InjectJsonPathValueActionDTO[] Body { get; set; }
    }
}
