using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    /// <summary>
    /// Target workload as it appears in a directive. It holds an id and name, the required service
    /// endpoint, action, filters and collection list, and an optional event type prefix. ExternalId
    /// is not serialized, and Id is a string rather than a Guid.
    /// </summary>
    public class PolicyResultTargetWorkloadDTO
    {
        [JsonIgnore]
        public System.Guid ExternalId { get; set; }

        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [Required, JsonPropertyName("serviceEndpoint")]
        public ServiceEndpointDTO ServiceEndpoint { get; set; }

        [Required, JsonPropertyName("action")]
        public string Action { get; set; }

        [Required, JsonPropertyName("filters")]
        public FiltersDTO Filters { get; set; }

        [Required, JsonPropertyName("collect")]
        public List<TrafficContentCollectDTO> TrafficContentCollections { get; set; }

        /// <summary>
        /// Left out of the JSON when null, so directives without a prefix carry no
        /// "eventTypePrefix" key.
        /// </summary>
        [JsonPropertyName("eventTypePrefix"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string EventTypePrefix { get; set; }
    }
}
