/*
 * Joins validation messages into one comma-separated string after shortening JSON conversion
 * errors. It rewrites ErrorMessage on the results in the list, so the caller's objects change too.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation;

public static class ValidationExtensions
{
    private const string JsonConversionErrorMessage = "The JSON value could not be converted";

    public static string Message(this List<ValidationResult> validations)
    {
        foreach (var validationResult in validations)
        {
            // For example, "The JSON value could not be converted to X. Path: $.a" becomes "The
            // JSON value could not be converted @ Path: $.a". A message with no "Path" is cut to
            // the bare phrase.
            if (validationResult.ErrorMessage.Contains(JsonConversionErrorMessage))
            {
                if (validationResult.ErrorMessage.Contains("Path"))
                {
                    validationResult.ErrorMessage = $"{JsonConversionErrorMessage} @ {validationResult.ErrorMessage.Substring(validationResult.ErrorMessage.IndexOf("Path", StringComparison.Ordinal))}";
                }
                else
                {
                    validationResult.ErrorMessage = JsonConversionErrorMessage;
                }
            }
        }

        return string.Join(",", validations.Select(x => x.ErrorMessage));
    }
}
