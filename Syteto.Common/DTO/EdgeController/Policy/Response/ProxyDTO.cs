/*
 * Proxy settings for a directive. Only Url is serialized.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class ProxyDTO
    {
        [Required, JsonPropertyName("url")]
        public string Url { get; set; }

        /// <summary>
        /// [JsonIgnore] wins over the name given here, so the credentials never appear in JSON.
        /// </summary>
        [JsonIgnore, JsonPropertyName("")]
        public string UserName { get; set; }

        [JsonIgnore, JsonPropertyName("url")]
        public string Password { get; set; }
    }
}
