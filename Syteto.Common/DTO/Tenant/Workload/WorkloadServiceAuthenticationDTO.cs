/*
 * Carries a server workload's authentication settings: Method and Scheme are required and must
 * match the ExtendedAlphaNumeric pattern, and an optional Config string is checked by
 * HttpAuthConfigValidation.
 */
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.Workload.Client;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.Workload;

[SwaggerTag("Server Workload")]
[SwaggerSchema("Authentication configuration for a Server Workload")]
public class WorkloadServiceAuthenticationDTO
{
    [Required]
    [StringValidation(RegExpression.ExtendedAlphaNumeric)]
    [SwaggerSchema("Authentication Method")]
    public string Method { get; set; }
    [Required]
    [StringValidation(RegExpression.ExtendedAlphaNumeric)]
    [SwaggerSchema("Authentication Scheme")]
    public string Scheme { get; set; }
    /// <summary>
    /// Config is nullable, so a request may omit it while it still must supply Method and Scheme.
    /// </summary>
    [DisplayName("Authentication Scheme Configuration ")]
    [HttpAuthConfigValidation]
    [SwaggerSchema("Authentication Configuration")]
    public string? Config { get; set; }
}
