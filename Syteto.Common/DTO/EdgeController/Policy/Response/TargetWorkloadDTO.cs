/*
 * Links a target workload id and name to the service endpoint it matched.
 */
using Syteto.Common.DTO.Tenant.Workload;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class TargetWorkloadDTO
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public WorkloadServiceEndpointDTO MatchedServiceEndpoint { get; set; }
    }
}
