using System;
using System.Linq;
using System.Net;

namespace Syteto.Common.Utils;

public static class InputSanitizer
{
    private static readonly string[] unsafeStrings = new[]
    {
        "<script>",
        "</script>",
        "onerror",
        "onclick",
        "alert(",
        "eval(",
    };
    /// <summary>
    /// Null or empty input is returned unchanged. Blocked fragments throw rather than being
    /// stripped.
    /// </summary>
    public static string SanitizeInput(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        // Contains any of the unsafe characters
        if (unsafeStrings.Any(unsafeChar => input.Contains(unsafeChar, StringComparison.OrdinalIgnoreCase)))
        {
            throw new InvalidOperationException("The input contains unsupported characters.");
        }

        // Decodes "&amp;" back to "&" so plain ampersands survive. Other characters stay encoded,
        // e.g. "<" becomes "&lt;".
        return WebUtility.HtmlEncode(input).Replace("&amp;", "&");
    }
}
