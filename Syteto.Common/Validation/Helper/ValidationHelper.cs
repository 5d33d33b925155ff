/*
 * Validates a DTO and, recursively, each non-null reference-typed property value, gathering all
 * results into one list. A "New" flag goes into every ValidationContext's items, so an attribute
 * that reads it, such as the required-if-new check, can depend on whether the object is being
 * created. Nested objects and collection elements get the same flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation.Helper;

public static class ValidationHelper
{
    public static List<ValidationResult> ValidateDTO(object dto, bool newObject)
    {
        var vc = new ValidationContext(dto, null, new Dictionary<object, object?>
        {
            { "New", newObject },
        });

        var results = new List<ValidationResult>();
        // Passing true runs every validation attribute, not only [Required]. The bool result is
        // ignored because failures are added to results.
        Validator.TryValidateObject(dto, vc, results, true);

        var props = dto.GetType().GetProperties();
        foreach (var prop in props)
        {
            // Strings are skipped because a string is an IEnumerable of chars and would otherwise
            // be walked as a collection.
            if (prop.PropertyType == typeof(string) || prop.PropertyType.IsValueType)
            {
                continue;
            }

            var obj = prop.GetValue(dto);

            if (obj is null)
            {
                continue;
            }

            // Collections have each non-null element validated. No cycle check is made, so a
            // self-referencing graph recurses without end.
            if (obj is not System.Collections.IEnumerable list)
            {
                results.AddRange(ValidateDTO(obj, newObject));
            }
            else
            {
                foreach (var listObj in list)
                {
                    if (listObj is null)
                    {
                        continue;
                    }

                    results.AddRange(ValidateDTO(listObj, newObject));
                }
            }
        }

        return results;
    }
}
