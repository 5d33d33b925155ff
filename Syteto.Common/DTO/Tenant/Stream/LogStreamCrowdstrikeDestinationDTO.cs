/*
 * Log stream destination for a Crowdstrike HTTP event collector. The constructor sets the Type
 * discriminator, and the annotations check the host and port, the key format and the source name.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.Stream;

public class LogStreamCrowdstrikeDestinationDTO : LogStreamDTO
{
    public LogStreamCrowdstrikeDestinationDTO()
    {
        Type = LogStreamDestinationType.CrowdstrikeHttpEventCollector;
    }

    /// <summary>
    /// The regex requires a hostname, a colon and a port of one to five digits.
    /// HecHostPortValidation applies a further check on top.
    /// </summary>
    [Display(Name = "Crowdstrike Host/Port")]
    [RegularExpression("^[a-zA-Z0-9\\-\\.]+:[0-9]{1,5}$", ErrorMessage = "{0} value must contain a hostname, followed by a colon, and a numeric port.")]
    [HecHostPortValidation]
    [JsonPropertyName("hecHostPort")]
    [Required]
    public string HecHostPort { get; set; }

    /// <summary>
    /// When supplied, the key must be 32 to 40 letters, digits or hyphens.
    /// </summary>
    [Display(Name = "API Key")]
    [RegularExpression("^[a-zA-Z0-9-]{32,40}$", ErrorMessage = "Invalid {0} format.")]
    [RequiredIfNew]
    public string ApiKey { get; set; }

    [Display(Name = "Crowdstrike Source Name")]
    [JsonPropertyName("hecSourceName")]
    [Required]
    public string HecSourceName { get; set; }

    public bool Tls { get; set; }
    public string TlsVerification { get; set; }
}
