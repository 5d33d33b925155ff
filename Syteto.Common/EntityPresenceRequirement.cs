/*
 * Presence levels run from Required (1) to Optional (3), so zero names no member.
 */
namespace Syteto.Common
{
    public enum EntityPresenceRequirement
    {
        Required = 1,
        Recommended,
        Optional
    }
}
