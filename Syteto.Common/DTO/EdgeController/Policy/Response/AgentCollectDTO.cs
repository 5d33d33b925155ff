/*
 * Carries the directive entries of an edge controller policy response under the JSON key
 * "collect".
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.EdgeController.Policy.Collect;

namespace Syteto.Common.DTO.EdgeController.Policy.Response;

public class AgentCollectDTO
{
    [JsonPropertyName("collect")]
    public IEnumerable<DirectiveCollectDTO> Collection { get; set; } = null!;
}
