/*
 * Holds the single proxy action string "forward" as a read-only static property.
 */
namespace Syteto.Common.DTO.EdgeController.Policy.Statics;

public static class ProxyAction
{
    public static string Forward => "forward";
}
