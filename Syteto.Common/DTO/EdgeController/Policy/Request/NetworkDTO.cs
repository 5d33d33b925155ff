/*
 * Holds the transport details of a client request: source IP and port, protocol, proxy port, and
 * an optional target host and port.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Policy.Request;

public class NetworkDTO
{
    [Required]
    [JsonPropertyName("sourceIP")]
    public string SourceIP { get; set; }

    /// <summary>
    /// Required never fails on a ushort because a value type is never null, so a missing sourcePort
    /// reads as 0. WhenWritingDefault then omits that 0 on output.
    /// </summary>
    [Required]
    [JsonPropertyName("sourcePort")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public ushort SourcePort { get; set; }

    [Required]
    [JsonPropertyName("transportProtocol")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string TransportProtocol { get; set; }

    [Required]
    [JsonPropertyName("proxyPort")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public ushort ProxyPort { get; set; }

    [JsonPropertyName("targetHost")]
    public string TargetHost { get; set; }

    [JsonPropertyName("targetPort")]
    public ushort TargetPort { get; set; }
}
