/*
 * Records the result of a policy evaluation: the client request, the client and target workloads,
 * the matched service endpoint, whether the target workload is known, the chosen action and any
 * error. No property carries a JSON attribute, so names follow the serializer's defaults.
 */
using System;
using Syteto.Common.DTO.EdgeController.Policy.Request;
using Syteto.Common.DTO.Tenant.Workload.Client;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.AccessCondition;
using Syteto.Common.DTO.Tenant.CredentialProvider;
using Syteto.Common.DTO.Tenant.Workload;
using Syteto.Common.DTO.Tenant.ContentSecurity;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class PolicyEvaluationResultDTO
    {
        public ClientRequestDTO ClientRequest { get; set; }

        public ClientWorkloadDTO ClientWorkload { get; set; }

        public ServerWorkloadDTO TargetWorkload { get; set; }

        public WorkloadServiceEndpointDTO TargetWorkloadServiceEndpoint { get; set; }

        public bool KnownTargetWorkload { get; set; }

        public string Action { get; set; }

        public ErrorDTO Error { get; set; }
    }
}
