/*
 * Defines the shapes a workload takes at the API: a validated internal form with full service
 * endpoint objects, an external form that lists endpoints by Guid next to trust and credential
 * provider fields, paged list wrappers for client and server workloads, and a patch body. The list
 * wrappers share a total serialized as recordsTotal and a status code, while each subclass adds
 * its own typed list under its own JSON name.
 */
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Workload;

public class WorkloadDTO : AccessEntityDTO
{
    public int Id { get; set; }
    /// <summary>
    /// MaxLength on a list counts its elements, so a request with two endpoints fails with this
    /// message, while a null list passes this attribute.
    /// </summary>
    [MaxLength(1, ErrorMessage = "Only one Service Endpoint is supported")]
    [AuthenticationSchemeValidation]
    [DisplayName("serviceEndpoints")] public List<WorkloadServiceEndpointDTO> WorkloadServiceEndpoints { get; set; }
    [DisplayName("catalogEntityTrackingStatus")] public CatalogEntityTrackingStatus CatalogEntityTrackingStatus { get; set; }
}

// START Workload External DTO
public class WorkloadExternalDTO : AccessEntityDTO
{
    public List<TrustProviderItemDTO>? TrustProviders { get; set; }
    public Guid? CredentialProviderId { get; set; }
    public string? CredentialProviderText { get; set; }
    /// <summary>
    /// The same one-element limit applies here to endpoint ids, while ServiceEndpoint below carries
    /// a full endpoint object.
    /// </summary>
    [MaxLength(1, ErrorMessage = "Only one Service Endpoint is supported")]
    public List<Guid>? WorkloadServiceEndpoints { get; set; }
    public WorkloadServiceEndpointDTO? ServiceEndpoint { get; set; }
    public string? Type { get; set; }
    public CatalogEntityTrackingStatus CatalogEntityTrackingStatus { get; set; }
}

public class WorkloadListDTO<T> : ListDTO
{
    [JsonPropertyName("recordsTotal")]
    public int Total { get; set; }
    /// <summary>
    /// Starts at 200, so a caller that never sets it reports success.
    /// </summary>
    public int StatusCode { get; set; } = 200;
}
// END Workload External DTO

// START Client Workload External DTO
[SwaggerTag("Client Workload")]
[SwaggerSchema("Page of Client Workloads")]
public class ClientWorkloadListDTO : WorkloadListDTO<Client.ClientWorkloadExternalDTO>
{
    /// <summary>
    /// Declared with new, this typed list takes the Workloads name in this class and is written to
    /// JSON as clientWorkloads.
    /// </summary>
    [JsonPropertyName("clientWorkloads")]
    public new List<Client.ClientWorkloadExternalDTO> Workloads { get; set; }
}
// END Client Workload External DTO

// START Server Workload External DTO
[SwaggerTag("Server Workload")]
[SwaggerSchema("Page of Server Workloads")]
public class ServerWorkloadListDTO : WorkloadListDTO<Server.ServerWorkloadExternalDTO>
{
    /// <summary>
    /// Same pattern as the client list, written to JSON as serverWorkloads.
    /// </summary>
    [JsonPropertyName("serverWorkloads")]
    public new List<Server.ServerWorkloadExternalDTO> Workloads { get; set; }
}
// END Server Workload External DTO

// START Workload PATCH DTO
public class WorkloadPatchDTO : EntityPatchDTO
{
    public List<TrustProviderItemDTO>? TrustProviders { get; set; }
    public Guid? CredentialProviderId { get; set; }
    public string? CredentialProviderText { get; set; }
}
// END Workload PATCH DTO
