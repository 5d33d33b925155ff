/*
 * Carries a Kubernetes pod's name, read from and written to the JSON key "name".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Attestation.Kubernetes;

public class PodDTO
{
    [JsonPropertyName("name")]
    public string Name { get; set; }
}
