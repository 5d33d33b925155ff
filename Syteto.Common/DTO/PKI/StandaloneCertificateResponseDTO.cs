/*
 * Response view: the request fields, including the leaf lifetime, plus the root CA validity window
 * and an optional workload count.
 */
using Swashbuckle.AspNetCore.Annotations;
#nullable disable

namespace Syteto.Common.DTO.PKI;

[SwaggerTag("Standalone Certificate Authority")]
[SwaggerSchema("Individual Standalone Certificate Authority")]
public class StandaloneCertificateResponseDTO: StandaloneCertificateRequestDTO
{
    [SwaggerSchema("Not before value of the Root CA for this Standalone Certificate Authority ")]
    public DateTime NotBefore { get; set; }

    [SwaggerSchema("Not after value of the Root CA for this Standalone Certificate Authority")]
    public DateTime NotAfter { get; set; }
    
    /// <summary>
    /// Nullable, so a response may carry no count at all.
    /// </summary>
    [SwaggerSchema("Client Workloads associated with this Standalone Certificate Authority")]
    public int? ClientWorkloadCount { get; set; }
}
