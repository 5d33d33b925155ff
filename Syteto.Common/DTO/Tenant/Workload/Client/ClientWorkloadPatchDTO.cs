/*
 * Extends the shared patch fields with a list of client workload identities.
 */
using System.Collections.Generic;

namespace Syteto.Common.DTO.Tenant.Workload.Client;

public class ClientWorkloadPatchDTO : EntityPatchDTO
{
    public List<ClientWorkloadIdentityDTO> Identities { get; set; }
}
