/*
 * Certificate authority usage; only Standalone is defined, at 1.
 */
namespace Syteto.Common;

public enum CAUsageTypes
{
    Standalone = 1
}
