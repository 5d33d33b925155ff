/*
 * Rejects an uploaded form file whose extension is not in the constructor's list, comparing the
 * invariant lower-cased extension; any value that is not an IFormFile, null included, passes.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Microsoft.AspNetCore.Http;

namespace Syteto.Common.Validation;

[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class AllowedExtensionsAttribute(string[] extensions) : ValidationAttribute
{
    private readonly string[] _extensions = extensions;

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        var file = value as IFormFile;
        if (file != null)
        {
            var extension = Path.GetExtension(file.FileName);
            // Path.GetExtension keeps the leading dot, so list entries need the dot and must be
            // lower case; e.g. "photo.JPG" gives ".jpg".
            if (!_extensions.Contains(extension.ToLower(CultureInfo.InvariantCulture)))
            {
                return new ValidationResult(GetErrorMessage());
            }
        }

        return ValidationResult.Success;
    }

    public static string GetErrorMessage()
    {
        return "This extension is not allowed!";
    }
}
