/*
 * Wraps one element of the nodes array; its graphEntity key maps onto the entity DTO.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration
{
    public class WizIntegrationResponseNodeDTO
    {
        [JsonPropertyName("graphEntity")]
        public WizIntegrationResponseEntityDTO GraphEntity {get; set;}
    }
}
