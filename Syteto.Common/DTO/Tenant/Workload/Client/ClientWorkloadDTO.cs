/*
 * Identifies a client workload by a numeric ID and an identifier type-value pair.
 */
namespace Syteto.Common.DTO.Tenant.Workload.Client;

public class ClientWorkloadDTO : AccessEntityDTO
{
    public int Id { get; set; }
    public string ClientIdType { get; set; }
    public string ClientIdValue { get; set; }
}
