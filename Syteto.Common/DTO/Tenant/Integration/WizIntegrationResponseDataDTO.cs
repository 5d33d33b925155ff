/*
 * Maps the cloudResources key under data onto the resources DTO holding nodes and paging.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration
{
    public class WizIntegrationResponseDataDTO
    {
        [JsonPropertyName("cloudResources")]
        public WizIntegrationResponseResourcesDTO CloudResources {get; set;}
    }
}
