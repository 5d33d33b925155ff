/*
 * Discovery outcomes for a server, with Success as 0 followed by three failure outcomes.
 */
namespace Syteto.Common.DTO.Discovery
{
    public enum McpServerDiscoveryStatus
    {
        Success,
        ResourceMetadataIsNotSupported,
        AuthMetadataRetrievalFailed,
        DcrFailed
    }
}
