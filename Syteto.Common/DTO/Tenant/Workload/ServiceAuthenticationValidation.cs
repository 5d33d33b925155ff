/*
 * Validates a WorkloadServiceAuthenticationDTO member: it first runs the DTO's own annotations,
 * then, for the API Key method, requires Config when the scheme is header or query parameter.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.Workload;

public class ServiceAuthenticationValidation : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        var serviceAuthenticationDTO = value as WorkloadServiceAuthenticationDTO;
        // Null, or a value of another type, passes here, leaving presence checks to other
        // attributes.
        if (serviceAuthenticationDTO == null)
            return ValidationResult.Success;

        var results = new List<ValidationResult>();
        // Without validateAllProperties only the DTO's [Required] attributes are checked, and just
        // the first failure is returned.
        if (!Validator.TryValidateObject(serviceAuthenticationDTO, new ValidationContext(serviceAuthenticationDTO), results))
        {
            return results[0];
        }

        // Method and Scheme match case-sensitively in display or camelCase spelling; any other
        // method skips the Config checks.
        if (serviceAuthenticationDTO.Method.Equals("API Key") || serviceAuthenticationDTO.Method.Equals("apiKey"))
        {
            if (serviceAuthenticationDTO.Scheme.Equals("Header") || serviceAuthenticationDTO.Scheme.Equals("header"))
            {
                if (string.IsNullOrWhiteSpace(serviceAuthenticationDTO.Config))
                    return new ValidationResult("Header Name is a required field");
            }
            else if (serviceAuthenticationDTO.Scheme.Equals("Query Parameter") || serviceAuthenticationDTO.Scheme.Equals("queryParameter"))
            {
                if (string.IsNullOrWhiteSpace(serviceAuthenticationDTO.Config))
                    return new ValidationResult("Query Parameter Name is a required field");
            }
        }

        return ValidationResult.Success;
    }
}
