/*
 * Registration assessment: a format version plus one section per kind of evidence, namely the
 * controller's own details, a Kubernetes service account token, an AWS role signature and an Azure
 * attestation.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Agent.Assesment;

namespace Syteto.Common.DTO.Agent;

public class AssessmentDTO
{
    [JsonPropertyName("assessmentFormatVersion")]
    public string AssessmentFormatVersion { get; set; }

    [JsonPropertyName("agentController")]
    public AgentControllerAssesmentDTO AgentController { get; set; }

    [JsonPropertyName("k8sServiceAccountToken")]
    public KubernetesAssessmentDTO K8sServiceAccountToken { get; set; }

    [JsonPropertyName("awsRoleSignature")]
    public AwsRoleSignatureDto AwsRoleSignature { get; set; }

    [JsonPropertyName("azureAttestation")]
    public AzureAttestationDTO AzureAttestation { get; set; }
}

/// <summary>
/// This id, version and git SHA shape is also the whole assessment of
/// ObsoleteAgentControllerRegisterDTO.
/// </summary>
public class AgentControllerAssesmentDTO
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("version")]
    public string Version { get; set; }

    [JsonPropertyName("gitSha")]
    public string GitSha { get; set; }
}
