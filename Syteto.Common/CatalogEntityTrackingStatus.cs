/*
 * Tracking states for catalog entities, with Untracked as the zero default.
 */
namespace Syteto.Common;

public enum CatalogEntityTrackingStatus
{
    Untracked = 0,
    Matched = 1,
    Preconfigured = 2,
    Divergence = 3,
    Mismatch = 4
}
