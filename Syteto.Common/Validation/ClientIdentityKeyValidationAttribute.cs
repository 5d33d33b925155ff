/*
 * Validates a client workload identity's Key against its Type, reading the whole object from the
 * validation context instead of the property value. A userGroup key must parse as a GUID, an
 * oidcIdToken key must match the claim-name pattern, and any other or unrecognised type must leave
 * Key empty.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

using Syteto.Common.DTO.Tenant.Workload.Client;

namespace Syteto.Common.Validation;

[AttributeUsage(AttributeTargets.Property)]
public class ClientIdentityKeyValidationAttribute : ValidationAttribute
{
    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        // The cast throws if the attribute sits on a property of a class other than
        // ClientWorkloadIdentityDTO.
        var instance = (ClientWorkloadIdentityDTO)validationContext.ObjectInstance;
        var identifierType = ClientIdentifiers.GetAll().FirstOrDefault(x => x.Name == instance.Type);
        if (identifierType != null && ( identifierType.Name == "oidcIdToken" || identifierType.Name == "userGroup" ))
        {
            if (identifierType.Name == "userGroup")
            {
                if (string.IsNullOrEmpty(instance.Key) || !Guid.TryParse(instance.Key, out _))
                {
                    return new ValidationResult("Invalid Identity Provider ID");
                }
            }
            else
            {
                // Requires a letter followed by up to 63 letters, digits, underscores or hyphens,
                // so 1 to 64 characters; e.g. "groups" passes and "1abc" fails. The 100 ms timeout
                // bounds the match time.
                if (string.IsNullOrEmpty(instance.Key) || !Regex.IsMatch(instance.Key, @"^[a-zA-Z][a-zA-Z0-9_\-]{0,63}$", RegexOptions.None, TimeSpan.FromMilliseconds(100)))
                {
                    return new ValidationResult("Invalid Claim Name");
                }
            }
        }
        else
        {
            // Types that match no known identifier also land here, so they too must carry no key.
            if (!string.IsNullOrEmpty(instance.Key))
            {
                return new ValidationResult("The key can not have any value");
            }
        }
        return ValidationResult.Success;
    }
}
