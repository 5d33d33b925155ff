/*
 * Holds one boolean read from the JSON key containerClusterConnected, bound through
 * System.Text.Json attributes.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration
{
    public class WizIntegrationEntityPropertiesDTO
    {
        [JsonPropertyName("containerClusterConnected")]
        public bool ContainerClusterConnected { get; set; }
    }
}
