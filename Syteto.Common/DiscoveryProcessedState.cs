/*
 * Processing states, with Pending as 0 and so the default for a new value.
 */
namespace Syteto.Common
{
    public enum DiscoveryProcessedState
    {
        Pending,
        Processed,
        Error
    }
}
