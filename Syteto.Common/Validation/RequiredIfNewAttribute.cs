using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation;

/// <summary>
/// RequiredIfNew operates as an extension to the <see cref="RequiredAttribute"/> where a boolean
/// parameter named "New" is passed along to the <see cref="ValidationContext"/>.  If that boolean
/// is true, then the required check is performed.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class RequiredIfNewAttribute : RequiredAttribute
{
    /// <summary>
    /// Only a boxed true under the "New" key turns the check on; a missing key, null, false or a
    /// non-bool value always passes, so updates may omit the field.
    /// </summary>
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (validationContext.Items.TryGetValue("New", out var isNew)
            && isNew != null
            && isNew is true)
        {
            return base.IsValid(value, validationContext);
        }

        return ValidationResult.Success!;
    }
}
