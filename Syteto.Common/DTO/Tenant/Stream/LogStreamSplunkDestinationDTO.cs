/*
 * Log stream destination for a Splunk HTTP event collector. The constructor sets the Type
 * discriminator, and the annotations check the host and port, the token shape and the source name.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Stream;

public class LogStreamSplunkDestinationDTO : LogStreamDTO
{
    public LogStreamSplunkDestinationDTO()
    {
        Type = LogStreamDestinationType.SplunkHttpEventCollector;
    }

    /// <summary>
    /// The value must be a hostname, a colon and a port of one to five digits, and
    /// HecHostPortValidation also checks it.
    /// </summary>
    [Display(Name = "Splunk Host/Port")]
    [RegularExpression("^[a-zA-Z0-9\\-\\.]+:[0-9]{1,5}$", ErrorMessage = "{0} value must contain a hostname, followed by a colon, and a numeric port.")]
    [HecHostPortValidation]
    [JsonPropertyName("hecHostPort")]
    [Required]
    public string HecHostPort { get; set; }

    /// <summary>
    /// The token must have five hyphen-separated hex groups of 8, 4, 4, 4 and 12 digits, in either
    /// case.
    /// </summary>
    [Display(Name = "Authentication Token")]
    [RegularExpression("^[a-fA-F0-9]{8}\\-[a-fA-F0-9]{4}\\-[a-fA-F0-9]{4}\\-[a-fA-F0-9]{4}\\-[a-fA-F0-9]{12}$", ErrorMessage = "{0} must be a valid UUID.")]
    [RequiredIfNew]
    public string AuthenticationToken { get; set; }

    [Display(Name = "Source Name")]
    [JsonPropertyName("hecSourceName")]
    [Required]
    public string HecSourceName { get; set; }

    public bool Tls { get; set; }
    public string TlsVerification { get; set; }
}
