using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation;

/// <summary>
/// Custom validation attribute for {DTO}.TenantId, which is the six character string
/// that makes up the prefix of the API URL.
/// </summary>

[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class TenantIdValidationAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(
        object value, ValidationContext validationContext)
    {
        try
        {
            // Exactly six characters is accepted as-is; anything shorter fails at once without
            // cleanup, since stripping can only make it shorter.
            if (value.ToString()!.Length == 6)
            { return ValidationResult.Success!; }

            else if (value.ToString()!.Length < 6)
            { return new ValidationResult("Tenant Id should be 6 characters long."); }

            // If the caller has provided a full URI leading with "https://" or "http://" or "www." - stripping it of our domain name - we clean that up here
            var parsedTenantId = value.ToString()!.Replace("https://", "").Replace("http://", "").Replace("www.", "")
                .Split('.', StringSplitOptions.RemoveEmptyEntries)[0];
            // set cleansed value back to the model     
            validationContext.ObjectType.GetProperty(validationContext.MemberName!)!.SetValue(validationContext.ObjectInstance, parsedTenantId);
             // re run validation
            if (parsedTenantId.Length == 6)
            {
                return ValidationResult.Success!;
            }
            else
            {
                return new ValidationResult("Tenant Id should be 6 characters long.");
            }
        }
        catch (Exception)
        {
            // Any failure in parsing or the write-back, such as a null value or a missing or
            // read-only property, ends up as this single generic error.
            return new ValidationResult("An error occurred while validating the tenant id");
        }
    }
}
