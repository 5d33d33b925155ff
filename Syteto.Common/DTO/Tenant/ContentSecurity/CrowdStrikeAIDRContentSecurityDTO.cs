/*
 * Configures the CrowdStrikeAIDR kind: where the service is, how long to wait, how often to retry,
 * and whether traffic passes when the service fails.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.ContentSecurity;
public class CrowdStrikeAIDRContentSecurityDTO : ContentSecurityDTO
{
    /// <summary>
    /// Setting Type here makes each instance report this subtype regardless of the base default.
    /// </summary>
    public CrowdStrikeAIDRContentSecurityDTO()
    {
        this.Type = "CrowdStrikeAIDR";
    }

    [SwaggerSchema("The encrypted API token or client secret used to authenticate with the CrowdStrike Falcon AIDR (AI Detection and Response) service.")]
    public string? EncryptedToken { get; set; }

    /// <summary>
    /// The value must be present and match RegExpression.SecureUrl. The required modifier also
    /// forces object initializers to supply it.
    /// </summary>
    [Required]
    [StringValidation(RegExpression.SecureUrl)]
    [SwaggerSchema("The base URL of the CrowdStrike Falcon AIDR service endpoint or API gateway.")]
    public required string BaseUrl { get; set; }

    [SwaggerSchema("Indicates whether requests should be allowed (fail-open) or blocked (fail-closed) if the CrowdStrike Falcon AIDR service is unreachable or encounters an error.")]
    public bool FailOpen { get; set; } = true;

    /// <summary>
    /// The default of 5000 is the lowest value the range accepts. Anything from 5000 to 600000 ms,
    /// which is ten minutes, passes validation.
    /// </summary>
    [Range(5000, 600000, ErrorMessage = "{0} must be between {1} and {2}.")]
    [SwaggerSchema("The connection timeout in milliseconds for requests sent to the CrowdStrike Falcon AIDR service.")]
    public int TimeoutMs { get; set; } = 5000;

    /// <summary>
    /// Zero turns retries off. The default of 2 allows two retries, within the accepted range of 0
    /// to 10.
    /// </summary>
    [Range(0, 10, ErrorMessage = "{0} must be between {1} and {2}.")]
    [SwaggerSchema("The maximum number of retry attempts for requests to the CrowdStrike Falcon AIDR service before executing the fail-open or fail-closed policy.")]
    public int MaxRetries { get; set; } = 2;
}
