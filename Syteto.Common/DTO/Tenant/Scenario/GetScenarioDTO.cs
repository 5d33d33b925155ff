/*
 * Output shape for one access scenario: a required Type string that Swagger uses as the
 * discriminator, a processed flag and optional IDs of linked access policies.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Scenario;

[SwaggerTag("Access Scenario", null!)]
[SwaggerSchema("Individual Scenario")]
[SwaggerDiscriminator("type")]
public class GetScenarioDTO : AccessEntityDTO
{
    [SwaggerSchema("Access Scenario Type")]
    [Required]
    public string Type { get; set; }
    public bool IsProcessed { get; set; }

    [SwaggerSchema("Access Policies associated with this Scenario")]
    public List<Guid>? AccessPolicies { get; set; }
}
