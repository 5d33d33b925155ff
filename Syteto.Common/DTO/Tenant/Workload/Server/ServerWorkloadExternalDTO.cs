/*
 * Describes a server workload for the external API. It requires a service endpoint and carries its
 * type, access policy count and catalog tracking status.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Workload.Server;

[SwaggerSchema("Individual Server Workload")]
[SwaggerTag("Server Workload")]
public class ServerWorkloadExternalDTO : AccessEntityDTO
{
    /// <summary>
    /// Required rejects only a null endpoint; the endpoint's own fields carry their own attributes.
    /// </summary>
    [Required]
    [SwaggerSchema("Service Endpoint of the Server Workload")]
    public WorkloadServiceEndpointDTO ServiceEndpoint { get; set; }
    
    [SwaggerSchema("Type of Server Workload")]
    public string Type { get; set; }

    [SwaggerSchema("Access Policies associated with this Server Workload")]
    public int AccessPolicyCount { get; set; }

    [SwaggerSchema("Tracking status of Catalog Entity")]
    public CatalogEntityTrackingStatus CatalogEntityTrackingStatus { get; set; }
}
