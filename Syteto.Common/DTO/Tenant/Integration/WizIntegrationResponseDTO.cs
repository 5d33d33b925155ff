/*
 * Top-level response shape, whose data key maps onto the response data DTO.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration
{
    public class WizIntegrationResponseDTO
    {
        [JsonPropertyName("data")]
        public WizIntegrationResponseDataDTO Data { get; set; }
    }
}
