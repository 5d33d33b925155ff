/*
 * Makes a member required only when another property of the same object has one of the listed
 * values. IsValid reads that property by reflection, compares its ToString() text against Values,
 * and fails only if this member is null or an empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
public class RequiredWhenAttribute : ValidationAttribute
{
    public string[] Values { get; set; } = default;

    /// <summary>
    /// Name of the Referenced Property
    /// </summary>
    public string PropertyName { get; set; } = default;

    protected override ValidationResult IsValid(
        object value,
        ValidationContext validationContext)
    {
        var propertyInstance = validationContext.ObjectInstance;
        // Without an object instance or a Values list the rule cannot apply, so the member passes.
        if (propertyInstance == null || Values == null)
            return ValidationResult.Success;
        
        // If no property has that name, propertyValue is null and the rule fires only when Values
        // itself contains null.
        var propertyObj = propertyInstance.GetType().GetProperty(PropertyName)?.GetValue(propertyInstance, null);
        var propertyValue = propertyObj?.ToString();

        if (Values.Contains(propertyValue))
        {
            // Whitespace-only strings count as present; non-string values fail only when null.
            if (value == null || (value is string && string.IsNullOrEmpty(value.ToString())))
            {
                var propertyToValidate = validationContext.ObjectType.GetProperty(validationContext.MemberName);
                // Example: Values = {"Header"}, PropertyName = "Scheme", Scheme = "Header", Config
                // null gives "Config is required when Scheme value is Header".
                return new ValidationResult($"{propertyToValidate.Name} is required when {PropertyName} value is {propertyValue}");
            }
        }
        return ValidationResult.Success;
    }
}
