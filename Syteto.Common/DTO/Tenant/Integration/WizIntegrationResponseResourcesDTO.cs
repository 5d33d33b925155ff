/*
 * One page of cloudResources: each nodes element becomes a node DTO, with pageInfo read alongside.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration
{
    public class WizIntegrationResponseResourcesDTO
    {
        /// <summary>
        /// Stays null when the key is absent, since no initializer is set.
        /// </summary>
        [JsonPropertyName("nodes")]
        public WizIntegrationResponseNodeDTO[] Nodes { get; set; }

        [JsonPropertyName("pageInfo")]
        public WizIntegrationResponsePageDTO PageInfo { get; set; }
    }
}
