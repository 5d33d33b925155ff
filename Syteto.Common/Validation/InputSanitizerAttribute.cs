/*
 * Sanitizes a string property during validation and writes the sanitized text back onto the object
 * by reflection, so running validation changes the model. The context's MemberName must name a
 * property of the object type. An InvalidOperationException raised while sanitizing or setting the
 * value is reported as unsupported characters, and non-string values pass untouched.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Utils;


namespace Syteto.Common.Validation
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class InputSanitizerAttribute() : ValidationAttribute
    {
        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            if (value is string val)
            {
                try
                {
                    var sanitized = InputSanitizer.SanitizeInput(val);
                    var property = validationContext.ObjectType.GetProperty(validationContext.MemberName!);
                    property!.SetValue(validationContext.ObjectInstance, sanitized);
                    return ValidationResult.Success;
                }
                catch (System.InvalidOperationException)
                {
                    return new ValidationResult($"{validationContext.MemberName} contains unsupported characters.");
                }
            }
            return ValidationResult.Success;
        }
    }
}
