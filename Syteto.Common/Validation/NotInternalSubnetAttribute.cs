/*
 * Rejects a string that resolves to an internal host. It checks either the whole value or, when
 * constructed with isURL true, only the host of an absolute URL. Non-string values fail, while
 * null and empty strings pass. IsInternalHost is asynchronous, and its result is waited for by
 * blocking on .Result.
 */
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Utils;

namespace Syteto.Common.Validation
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class NotInternalSubnetAttribute(bool isURL = false) : ValidationAttribute
    {
        private readonly bool _isURL = isURL;

        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            if (value != null && value is not string)
                return new ValidationResult($"Value of {validationContext.MemberName} is not a string");

            var validationString = value as string;

            if (string.IsNullOrEmpty(validationString))
            {
                return ValidationResult.Success;
            }
            if (_isURL)
            {
                // In URL mode a relative or malformed URL fails before any host check, and the
                // path, port and scheme play no part in the internal-host decision.
                if (!Uri.TryCreate(validationString, UriKind.Absolute, out var appURI))
                {
                    return new ValidationResult("Invalid URL");
                }

                if (appURI.Host.IsInternalHost().Result)
                {
                    return new ValidationResult($"Invalid {validationContext.MemberName}");
                }
            }
            else
            {
                // Without isURL the raw string, such as a bare hostname or IP address, goes to the
                // host check as it stands.
                if (validationString.IsInternalHost().Result)
                {
                    return new ValidationResult($"Invalid {validationContext.MemberName}");
                }
            }


            return ValidationResult.Success;
        }
    }
}
