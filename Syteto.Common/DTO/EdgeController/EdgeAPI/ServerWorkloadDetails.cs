/*
 * Identifies the target resource by host, port and transport protocol, the values matched against
 * access policies.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema("Target resource details for which the credential is being requested. These fields provide the server-side context used to match the request against your configured Syteto Access Policies.")]
public class ServerWorkloadDetails
{
    /// <summary>
    /// [Required] rejects a null or empty host, but the string is not checked as a hostname, IP
    /// address or FQDN here.
    /// </summary>
    [SwaggerSchema("The hostname, IP address, or FQDN of the target resource as defined in your Syteto Access Policy. For cloud credentials (e.g., AWS STS, Azure Entra, or GCP WIF / Google Cloud APIs), this should be the endpoint of the specific resource you are accessing, not the identity provider's endpoint.")]
    [Required]
    [JsonPropertyName("host")]
    public string Host { get; set; }

    /// <summary>
    /// Because the type is ushort, JSON numbers outside 0 to 65535 fail during deserialization. A
    /// missing port becomes 0, which the Range check then rejects, since [Required] cannot fail on
    /// a value type.
    /// </summary>
    [SwaggerSchema("The port number of the target resource as defined in your Syteto Access Policy.")]
    [Required]
    [Range(1, 65535)]
    [JsonPropertyName("port")]
    public ushort Port { get; set; }

    /// <summary>
    /// If the key is omitted, the value stays TCP.
    /// </summary>
    [SwaggerSchema("The protocol used to connect to the target resource. Default is TCP.")]
    [JsonPropertyName("transportProtocol")]
    public TransportProtocol TransportProtocol { get; set; } = TransportProtocol.TCP;
}
