/*
 * Patch body that adds an optional leaf lifetime.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant;
using Swashbuckle.AspNetCore.Annotations;
#nullable disable

namespace Syteto.Common.DTO.PKI;

[SwaggerTag("Standalone Certificate Authority")]
[SwaggerSchema("Patch Request for an Individual Standalone Certificate Authority")]
public class StandaloneCertificatePatchDTO : EntityPatchDTO
{
    /// <summary>
    /// Null passes, as do 60, 1440 and 10080; any other value, such as 120, fails.
    /// </summary>
    [AllowedValues(null, 60, 1440, 10080, ErrorMessage = "Invalid leaf lifetime configuration value")]
    public int? LeafLifetime { get; set; }
}
