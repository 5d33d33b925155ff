/*
 * Collects the identity and attestation evidence a client workload can present, with one optional
 * property per source: source IP, AWS, Azure, GCP, OS, Kubernetes, host and five identity-token
 * sources. No property is [Required]; a caller fills only the sections that fit its platform, and
 * the rest stay null. The AwsDTO, GcpAttestationDTO, K8sDTO, OsDTO and HostDTO sections also make
 * up WorkloadAssessmentDTO under the same JSON keys. The Azure section and the token sections
 * appear only here.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Agent.Assesment;
using Syteto.Common.DTO.EdgeController.Policy.Agent;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema(@"Identity and attestation information for a Client Workload. 
When requesting credentials via /edge/v1/credentials, this object must be populated 
with the same workload identity context and platform-specific attestation data 
(e.g., Kubernetes service account token, OIDC identity token, or cloud instance 
attestation data) used during the initial /edge/v1/auth request. 
Syteto re-evaluates these details against configured access policies for every 
request to ensure continuous compliance with trust requirements.")]
public class ClientWorkloadDetails
{
    /// <summary>
    /// This is a plain string, and nothing in this class checks that it holds a valid address.
    /// </summary>
    [SwaggerSchema("IP address of the requesting Client Workload")]
    [JsonPropertyName("sourceIP")]
    public string SourceIP { get; set; }

    [SwaggerSchema("AWS-specific attestation data for Client Workload identification")]
    [JsonPropertyName("aws")]
    public AwsDTO Aws { get; set; }

    [SwaggerSchema("Azure-specific attestation data for Client Workload identification")]
    [JsonPropertyName("azure")]
    public AzureAttestationDTO Azure { get; set; }

    [SwaggerSchema("GCP-specific attestation data for Client Workload identification")]
    [JsonPropertyName("gcp")]
    public GcpAttestationDTO Gcp { get; set; }

    [SwaggerSchema("Operating system environment information for Client Workload attestation")]
    [JsonPropertyName("os")]
    public OsDTO Os { get; set; }

    /// <summary>
    /// The C# name is K8S while the JSON key is lowercase "k8s".
    /// </summary>
    [SwaggerSchema("Kubernetes-specific attestation data for Kubernetes pod identification")]
    [JsonPropertyName("k8s")]
    public K8sDTO K8S { get; set; }

    [SwaggerSchema("Host system information for Client Workload attestation")]
    [JsonPropertyName("host")]
    public HostDTO Host { get; set; }

    /// <summary>
    /// GitHub, Terraform, GitLab, OIDC and SAML all share IdentityTokenAttestationDTO, so only the
    /// JSON key tells a receiver which source a token came from.
    /// </summary>
    [JsonPropertyName("github")]
    public IdentityTokenAttestationDTO GitHub { get; set; }

    [JsonPropertyName("terraform")]
    public IdentityTokenAttestationDTO Terraform { get; set; }

    [JsonPropertyName("gitlab")]
    public IdentityTokenAttestationDTO GitLab { get; set; }

    [JsonPropertyName("oidc")]
    public IdentityTokenAttestationDTO Oidc { get; set; }

    [JsonPropertyName("saml")]
    public IdentityTokenAttestationDTO Saml { get; set; }
}
