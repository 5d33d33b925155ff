/*
 * Rejects a host:port value whose part after the first colon is an integer outside 1–65535, while
 * values without a colon, null values and non-numeric ports pass. For example, "host:70000" splits
 * to give "70000", which parses as an integer and fails the range check.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation
{

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class HecHostPortValidationAttribute(): ValidationAttribute
    {
        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            var parts = value?.ToString()?.Split(':');
            if (parts is null || parts.Length < 2)
            {
                return ValidationResult.Success!;
            }
            var portString = parts[1];
            if (int.TryParse(portString, out var port))
            {
                if (port is < 1 or > 65535)
                {
                    return new ValidationResult("Port must be between 1 and 65535.");
                }
            }

            return ValidationResult.Success!;
        }
    }
}
