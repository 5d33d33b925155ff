using System.Text.Json.Serialization;
using Syteto.Common.DTO.Agent.Assesment;
using Syteto.Common.DTO.EdgeController.Attestation.Kerberos;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// DTO from Agent->EdgeController for Client Workload attestation data and verification keys
/// </summary>
public class AgentAssessmentDTO
{
    /// <summary>
    /// Validation should check for properly formed semantic-version string (https://semver.org/).
    /// </summary>
    [JsonPropertyName("version")]
    public string Version { get; set; }

    /// <summary>
    /// Data for AWS Client Workload attestation
    /// </summary>
    [JsonPropertyName("aws")]
    public AwsDTO Aws { get; set; }

    /// <summary>
    /// Data for Azure Client Workload attestation
    /// </summary>
    [JsonPropertyName("azure")]
    public ObseleteAzureAttestationDTO Azure { get; set; }

    /// <summary>
    /// Data for Google Cloud Platform Client Workload attestation
    /// </summary>
    [JsonPropertyName("gcp")]
    public GcpAttestationDTO Gcp { get; set; }

    /// <summary>
    /// Metadata for GitHub Actions Client Workload attestation
    /// </summary>
    [JsonPropertyName("github")]
    public GcpAttestationDTO GitHub { get; set; }

    /// <summary>
    /// Metadata for Terraform Cloud Client Workload attestation
    /// </summary>
    [JsonPropertyName("terraform")]
    public GcpAttestationDTO Terraform { get; set; }

    /// <summary>
    /// Metadata for GitLab Client Workload attestation
    /// </summary>
    [JsonPropertyName("gitlab")]
    public GcpAttestationDTO GitLab { get; set; }

    /// <summary>
    /// Data for Kubernetes Client Workload attestation
    /// </summary>
    [JsonPropertyName("k8s")]
    public K8sDTO K8S { get; set; }

    /// <summary>
    /// Data for Syteto Edge Platform Trust Provider
    /// </summary>
    [JsonPropertyName("sytetoEdge")]
    public SytetoEdgeDTO SytetoEdge { get; set; }

    /// <summary>
    /// Host metadata 
    /// </summary>
    [JsonPropertyName("os")]
    public OsDTO Os { get; set; }

    /// <summary>
    /// Client Workload Assessment for OIDC Token Client Credentials 
    /// </summary>
    [JsonPropertyName("oidc")]
    public IdentityTokenAttestationDTO Oidc { get; set; }

    /// <summary>
    /// Client Workload Assessment for SAML Token Client Credentials 
    /// </summary>
    [JsonPropertyName("saml")]
    public IdentityTokenAttestationDTO Saml { get; set; }

    /// <summary>
    /// Client Workload assessment for IDP AuthData
    /// </summary>
    [JsonPropertyName("idp")]
    public IdpAuthDataDTO IdpAuthData { get; set; }
    
    /// <summary>
    /// Client Credentials authorization chain attestation
    /// </summary>
    [JsonPropertyName("authorizationChain")]
    public string[] AuthChain { get; set; }

    /// <summary>
    /// Client Agent Proxy version info
    /// </summary>
    [JsonPropertyName("agent_proxy_version")]
    public string AgentProxyVersion { get; set; }
}
