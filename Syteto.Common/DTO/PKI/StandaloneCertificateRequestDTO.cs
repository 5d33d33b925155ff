/*
 * Create request for a standalone certificate authority: the inherited access entity fields plus a
 * leaf certificate lifetime.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant;
using Swashbuckle.AspNetCore.Annotations;
#nullable disable

namespace Syteto.Common.DTO.PKI;

[SwaggerTag("Standalone Certificate Authority")]
[SwaggerSchema("Individual Standalone Certificate Authority")]
public class StandaloneCertificateRequestDTO : AccessEntityDTO
{
    /// <summary>
    /// Only 60, 1440 or 10080 pass; an absent value deserializes as 0 and fails.
    /// </summary>
    [Required]
    [SwaggerSchema("Leaf certificate lifetime value for this Standalone Certificate Authority")]
    [AllowedValues(60, 1440, 10080, ErrorMessage = "Invalid leaf certificate lifetime configuration value")]
    public int LeafLifetime { get; set; }
}
