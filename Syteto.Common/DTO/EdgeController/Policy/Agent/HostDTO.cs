using System.Security.Principal;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// Shape of an AWS instance identity document. The fields typed as object keep whatever JSON shape
/// arrives.
/// </summary>
public class InstanceIdentityDocumentDTO
{
    [JsonPropertyName("accountId")]
    public string AccountId { get; set; }
    [JsonPropertyName("architecture")]
    public string Architecture { get; set; }
    [JsonPropertyName("availabilityZone")]
    public string AvailabilityZone { get; set; }
    [JsonPropertyName("billingProducts")]
    public object BillingProducts { get; set; }
    [JsonPropertyName("devpayProductCodes")]
    public object DevpayProductCodes { get; set; }
    [JsonPropertyName("marketplaceProductCodes")]
    public object MarketplaceProductCodes { get; set; }
    [JsonPropertyName("imageId")]
    public string ImageId { get; set; }
    [JsonPropertyName("instanceId")]
    public string InstanceId { get; set; }
    [JsonPropertyName("instanceType")]
    public string InstanceType { get; set; }
    [JsonPropertyName("kernelId")]
    public object KernelId { get; set; }
    /// <summary>
    /// DateTime fields throw during deserialisation if the text is not a parseable date.
    /// </summary>
    [JsonPropertyName("pendingTime")]
    public DateTime PendingTime { get; set; }
    [JsonPropertyName("privateIp")]
    public string PrivateIp { get; set; }
    [JsonPropertyName("ramdiskId")]
    public object RamdiskId { get; set; }
    [JsonPropertyName("region")]
    public string Region { get; set; }
    [JsonPropertyName("version")]
    public DateTime Version { get; set; }
}

/// <summary>
/// OS environment variables for attestation data
/// </summary>
[SwaggerSchema("Environment variables available to the Client Workload")]
public class EnvironmentDTO
{
    /// <summary>
    /// Kubernetes Pod name 
    /// </summary>
    [SwaggerSchema(Description = "Kubernetes pod name environment variable")]
    [JsonPropertyName("K8S_POD_NAME")]
    public string K8SPodName { get; set; }

    /// <summary>
    /// Syteto Client Workload identifier
    /// </summary>
    [SwaggerSchema(Description = "Syteto Client Workload identifier environment variable")]
    [JsonPropertyName("CLIENT_WORKLOAD_ID")]
    public string ClientWorkloadId { get; set; }

    /// <summary>
    /// Syteto Kubernetes Trust Provider identifier
    /// </summary>
    [SwaggerSchema(Description = "Kubernetes Trust Provider identifier environment variable")]
    [JsonPropertyName("KUBERNETES_PROVIDER_ID")]
    public string KubernetesProviderId { get; set; }

    /// <summary>
    /// This is computed from ResourceSetId on every get and is not serialised.
    /// </summary>
    [JsonIgnore]
    public Guid ResourceSetGuid
    {
        // Guid.Parse throws on a null or malformed ResourceSetId, for example when the JSON sets
        // it to null.
        get { return Guid.Parse(ResourceSetId); }
    }

    /// <summary>
    /// Syteto RESOURCE_SET_ID
    /// </summary>
    [SwaggerSchema(Description = "Syteto Resource Set identifier environment variable")]
    [JsonPropertyName("SYTETO_RESOURCE_SET_ID")]
    public string ResourceSetId 
    { 
        get;
        // The default applies only when the JSON omits the field. An explicit value, including
        // null, replaces it.
        set;
    } = Constants.DefaultResourceSet.ToString();
}

/// <summary>
/// Host system information for Client Workload attestation
/// </summary>
[SwaggerSchema("Host system information for Client Workload attestation")]
public class HostDTO
{
    /// <summary>
    /// Client Workload hostname
    /// </summary>
    [SwaggerSchema(Description = "Client Workload hostname")]
    [JsonPropertyName("hostname")]
    public string Hostname { get; set; }

    /// <summary>
    /// Domain name of the Client Workload host
    /// </summary>
    [SwaggerSchema(Description = "Domain name of the Client Workload host")]
    [JsonPropertyName("domainName")]
    public string DomainName { get; set; }

    /// <summary>
    /// Process information for Client Workload identification
    /// </summary>
    [SwaggerSchema(Description = "Process information for Client Workload identification")]
    [JsonPropertyName("process")]
    public ProcessDTO Process { get; set; }

    /// <summary>
    /// Security sensor data for enhanced Client Workload attestation
    /// </summary>
    [SwaggerSchema(Description = "Security sensor data for enhanced Client Workload attestation")]
    [JsonPropertyName("sensors")]
    public SensorsDTO Sensors { get; set; }

    /// <summary>
    /// Hardware serial number of the Client Workload system
    /// </summary>
    [SwaggerSchema(Description = "Hardware serial number of the Client Workload system")]
    [JsonPropertyName("systemSerialNumber")]
    public string SystemSerialNumber { get; set; }

    /// <summary>
    /// May be null when the agent sends no interfaces.
    /// </summary>
    [JsonPropertyName("networkInterfaces")]
    public List<NetworkInterfacesDTO> NetworkInterfaces { get; set; }
}

/// <summary>
/// Kubernetes-specific attestation data for Kubernetes pod identification
/// </summary>
[SwaggerSchema("Kubernetes-specific attestation data for Kubernetes pod identification")]
public class K8sDTO
{
    /// <summary>
    /// Kubernetes service account JWT token
    /// </summary>
    [SwaggerSchema(Description = "Kubernetes service account JWT token")]
    [JsonPropertyName("serviceAccountToken")]
    public string ServiceAccountToken { get; set; }

    /// <summary>
    /// These three values come from the token's "kubernetes.io" claim and are filled lazily by
    /// ParseToken on first read.
    /// </summary>
    private string _namespace;
    [JsonIgnore]
    public string Namespace
    {
        get
        {
            ParseToken();
            return _namespace;
        }
    }

    private string _serviceAccountName;
    [JsonIgnore]
    public string ServiceAccountName
    {
        get
        {
            ParseToken();
            return _serviceAccountName;
        }
    }

    private string _serviceAccountUID;
    [JsonIgnore]
    public string ServiceAccountUID
    {
        get
        {
            ParseToken();
            return _serviceAccountUID;
        }
    }

    /// <summary>
    /// Fills the cached claim fields from ServiceAccountToken. Any failure leaves them null, and no
    /// exception reaches the caller.
    /// </summary>
    private void ParseToken()
    {
        // We only need to parse once - once its done, all attributes will have a non-null or empty value fo sure
        if (!string.IsNullOrEmpty(_namespace)) return;

        try
        {
            // The token is only decoded here. Its signature and lifetime are not checked.
            var jwtToken = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadJwtToken(ServiceAccountToken);
            var kubernetesClaimData = jwtToken.Claims.FirstOrDefault(c => c.Type == "kubernetes.io")?.Value;
            // A token without the claim leaves all three fields null.
            if (string.IsNullOrEmpty(kubernetesClaimData)) return;

            var kubernetesClaim = System.Text.Json.JsonSerializer.Deserialize<Attestation.Kubernetes.KubernetesClaimDTO>(kubernetesClaimData);
            _namespace = kubernetesClaim.Namespace;
            // If the namespace is already set and this line throws, the cache check stops any
            // retry, so the remaining fields stay null.
            _serviceAccountName = kubernetesClaim.ServiceAccount.Name;
            _serviceAccountUID = kubernetesClaim.ServiceAccount.UID;
        }
        catch
        {
            return;
        }
    }
}
