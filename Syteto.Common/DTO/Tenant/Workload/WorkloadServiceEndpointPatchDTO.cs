/*
 * Every field is nullable or a reference type, so a patch can leave any of them unset. Only Host
 * carries a validation attribute.
 */
using System.Collections.Generic;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Workload;

public class WorkloadServiceEndpointPatchDTO
{
    [StringValidation(RegExpression.Host)]
    public string Host { get; set; }
    public string AppProtocol { get; set; }
    public string TransportProtocol { get; set; }
    public int? RequestedPort { get; set; }
    public bool? RequestedTls { get; set; }
    public int? Port { get; set; }
    public bool? Tls { get; set; }
    public WorkloadServiceAuthenticationDTO WorkloadServiceAuthentication { get; set; }
    public List<KeyValuePair<string,string>> HttpHeaders { get; set; }
}
