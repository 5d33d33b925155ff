using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.Policy.Agent;

/// <summary>
/// Network interface details for host network adapter identification
/// </summary>
[SwaggerSchema("Network interface details for host network adapter identification")]
public class NetworkInterfacesDTO
{
    /// <summary>
    /// Name of the network interface
    /// </summary>
    [JsonPropertyName("name")]
    [SwaggerSchema("Name of the network interface")]
    public string Name { get; set; }

    /// <summary>
    /// MAC address of the network interface
    /// </summary>
    [JsonPropertyName("macAddress")]
    [SwaggerSchema("MAC address of the network interface")]
    public string MacAddress { get; set; }

    /// <summary>
    /// List of IPv4 addresses
    /// </summary>
    [JsonPropertyName("ipv4Addresses")]
    [SwaggerSchema("List of IPv4 addresses")]
    public List<string> Ipv4Addresses { get; set; }

    /// <summary>
    /// List of IPv6 addresses
    /// </summary>
    [JsonPropertyName("ipv6Addresses")]
    [SwaggerSchema("List of IPv6 addresses")]
    public List<string> Ipv6Addresses { get; set; }
}
