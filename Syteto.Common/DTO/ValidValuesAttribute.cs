using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Syteto.Common.DTO;

/// <summary>
/// Validation Attribute for checking Valid Values for a given Property.
/// Use-case: Validate user input as part of a drop down
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class ValidValuesAttribute : ValidationAttribute
{
    /// <summary>
    /// Allowed strings, given in attribute order.
    /// </summary>
    private readonly string[] ValidValues;

    public ValidValuesAttribute(params string[] values)
    {
        ValidValues = values;
    }

    /// <summary>
    /// Passes when the input's string form equals a listed value. For example, with "Edge" listed,
    /// "MyEdge1" fails. A missing value passes; Required reports it.
    /// </summary>
    public override bool IsValid(object value)
    {
        var valueString = value?.ToString();
        return valueString == null || ValidValues.Contains(valueString);
    }
}
