/*
 * Checks that a service endpoint DTO carries an authentication scheme found in the endpoint auth
 * method dictionary. A null value passes, while a missing authentication object or an unlisted
 * scheme fails with the formatted error naming Scheme.
 */
using System.ComponentModel.DataAnnotations;

using Syteto.Common.DTO.Tenant.Workload;

namespace Syteto.Common.Validation;

[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class AuthenticationSchemeValidationAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (value == null)
        {
            return ValidationResult.Success;
        }

        // The cast throws InvalidCastException if the attribute is applied to a value of another
        // type.
        var endPoint = (WorkloadServiceEndpointDTO)value;
        if (endPoint.WorkloadServiceAuthentication == null)
        {
            return new ValidationResult(FormatErrorMessage(nameof(endPoint.WorkloadServiceAuthentication.Scheme)));
        }
        // When no entry's value collection contains the scheme, FirstOrDefault yields the default
        // pair, and the null Value of that pair is what the next check detects.
        var authMethod = Dictionaries.ServiceEndpointAuthMethods.FirstOrDefault(x => x.Value.Contains(endPoint.WorkloadServiceAuthentication?.Scheme));
        if (authMethod.Value == null)
        {
            return new ValidationResult(FormatErrorMessage(nameof(endPoint.WorkloadServiceAuthentication.Scheme)));
        }

        return ValidationResult.Success;
    }
}
