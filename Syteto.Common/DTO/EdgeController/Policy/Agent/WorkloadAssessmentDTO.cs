/*
 * Packages a versioned workload assessment with AWS, GCP, Kubernetes, OS and host sections. It
 * uses the same section types and JSON keys as ClientWorkloadDetails, but has no Azure, source IP
 * or identity-token fields.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Agent.Assesment;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

public class WorkloadAssessmentDTO
{
    [JsonPropertyName("version")]
    public string Version { get; set; }

    [JsonPropertyName("aws")]
    public AwsDTO Aws { get; set; }

    [JsonPropertyName("gcp")]
    public GcpAttestationDTO Gcp { get; set; }

    [JsonPropertyName("k8s")]
    public K8sDTO K8S { get; set; }

    [JsonPropertyName("os")]
    public OsDTO Os { get; set; }

    [JsonPropertyName("host")]
    public HostDTO Host { get; set; }
}
