/*
 * Class with no properties, so serializing an instance produces an empty JSON object.
 */
namespace Syteto.Common.DTO.Tenant.Integration;

public class WizKubernetesClusterDTO
{

}
