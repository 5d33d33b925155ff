/*
 * Rejects a list of trust-provider match rules when two or more rules share the same Attribute
 * value, and reports each repeated attribute once. IsValid groups the rules and passes the
 * repeated keys to GetDuplicationErrorMessage, which is public and static, so it can be called
 * without an attribute instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Linq;
using System.Collections.Generic;

using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.Utils;

namespace Syteto.Common.Validation;

[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class MatchRulesValidationAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(
        object? value,
        ValidationContext validationContext)
    {
        // Only a List<TrustProviderMatchRuleDTO> is checked; null or any other type, even another
        // collection of rules, succeeds.
        if (value is List<TrustProviderMatchRuleDTO> items)
        {
            // The query is lazy and runs twice, once for Any and once while the message is built;
            // rules with attributes X, Y, X yield the single key X.
            var duplicated = items
                .GroupBy(x => x.Attribute)
                .Where(x => x.Count() > 1)
                .Select(s => s.Key);

            if (duplicated.Any())
            {
                return new ValidationResult(
                    GetDuplicationErrorMessage(duplicated));
            }
        }

        return ValidationResult.Success;
    }

    public static string GetDuplicationErrorMessage(
        IEnumerable<string> attributes)
    {
        var result = new StringBuilder();
        foreach (string attributeName in attributes)
        {
            // A known member name is shown by its display name; any other string, or null, as given.
            string displayName = Enum.TryParse(attributeName, out TrustProviderMatchRuleAttributes attribute)
                ? attribute.GetDisplayName()
                : attributeName;

            // Each name gets its own line, so the message always ends with a newline.
            result
                .Append(displayName)
                .Append(" attribute is already set.")
                .Append(Environment.NewLine);
        }

        return result.ToString();
    }
}
