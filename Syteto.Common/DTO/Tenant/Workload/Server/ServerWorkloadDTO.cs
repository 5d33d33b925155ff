/*
 * Pairs a numeric server workload ID with its service endpoint, which
 * AuthenticationSchemeValidation checks.
 */
using System.ComponentModel;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Workload.Server;

public class ServerWorkloadDTO : AccessEntityDTO
{
    public int Id { get; set; }

    [AuthenticationSchemeValidation]
    [DisplayName("serviceEndpoint")]
    public WorkloadServiceEndpointDTO ServiceEndpoint { get; set; }
}
