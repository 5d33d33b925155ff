/*
 * Copies each readable public property of the source whose value is non-null onto the same-named
 * writable property of the destination. It returns the destination in an already completed task.
 */
using System.Reflection;
using System.Threading.Tasks;

namespace Syteto.Common.Utils;

public static class PatchHelper
{
    public static Task<TDestination> Patch<TSource, TDestination>(TSource source, TDestination destination)
    {
        // A null source or destination returns the destination unchanged.
        if (source == null || destination == null)
        {
            return Task.FromResult(destination);
        }

        var sourceType = typeof(TSource);
        var destinationType = typeof(TDestination);

        foreach (var sourceProperty in sourceType.GetProperties())
        {
            if (sourceProperty.CanRead)
            {
                var sourceValue = sourceProperty.GetValue(source);
                if (sourceValue != null)
                {
                    // Properties are matched by name only; if the types are incompatible, SetValue
                    // throws.
                    var destinationProperty = destinationType.GetProperty(sourceProperty.Name);
                    if (destinationProperty != null && destinationProperty.CanWrite)
                    {
                        destinationProperty.SetValue(destination, sourceValue);
                    }
                }
            }
        }

        return Task.FromResult(destination);
    }
}
