/*
 * JSON payload carrying a Kubernetes service account token under serviceAccountToken.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Agent.Assesment;

public class KubernetesAssessmentDTO
{
    [JsonPropertyName("serviceAccountToken")]
    public string ServiceAccountToken { get; set; } = null!;
}
