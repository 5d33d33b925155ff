/*
 * Enum of transport protocols with a Swagger description, where TCP is the only member and is set
 * to 1.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI
{
    [SwaggerSchema("Network transport protocol used to communicate with the target server workload (TCP).")]
    public enum TransportProtocol
    {
        TCP = 1
    }
}
