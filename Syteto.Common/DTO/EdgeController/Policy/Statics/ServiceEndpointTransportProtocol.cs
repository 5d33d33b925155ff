/*
 * String form of the transport protocol; its one constant, TCP, holds "TCP".
 */
namespace Syteto.Common.DTO.EdgeController.Policy.Statics
{
    public static class ServiceEndpointTransportProtocol
    {
        public const string TCP = "TCP";
    }
}
