/*
 * Validates a tool-name glob pattern in two passes. First a regex limits it to letters, digits and
 * _ * ? [ ] ! -, then a scan checks that square brackets pair up without nesting or being empty.
 * Null and empty values pass without either check.
 */
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public partial class McpToolNamePatternAttribute() : ValidationAttribute
    {
        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }

            var pattern = value.ToString();
            if (string.IsNullOrEmpty(pattern))
            {
                return ValidationResult.Success;
            }

            // First pattern check: basic allowed characters
            if (!REGEXMcpToolName().IsMatch(pattern))
            {
                return new ValidationResult("Invalid MCP Tool name pattern: Allowed characters are letters, numbers, _, -, *, ?, [], and !");
            }

            // Second pattern check: prevent nested brackets and invalid combinations
            int bracketLevel = -1;
            // bracketLevel holds the index of the currently open '[' or -1 when none is open. For
            // "a[]", the '[' sets it to 1 and the ']' at index 2 gives 2 - 1 = 1, which means an
            // empty expression. For "a[b]", the ']' gives 3 - 1 = 2, which passes.
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i] == '[')
                {
                    // A second '[' before the first one closes means nesting, as in "[a[b]]".
                    if (bracketLevel != -1)
                    {
                        return new ValidationResult("Invalid MCP Tool name pattern: Nested bracket expressions are not allowed");
                    }
                    bracketLevel = i;
                }
                else if (pattern[i] == ']')
                {
                    if (bracketLevel == -1)
                    {
                        return new ValidationResult("Invalid MCP Tool name pattern: Unmatched closing bracket");
                    }
                    if (i - bracketLevel <= 1)
                    {
                        return new ValidationResult("Invalid MCP Tool name pattern: Empty bracket expressions [] are not allowed");
                    }
                    bracketLevel = -1;
                }
            }

            // Reaching the end with a '[' still open, as in "tool[ab", fails.
            if (bracketLevel != -1)
            {
                return new ValidationResult("Invalid MCP Tool name pattern: Unmatched open bracket");
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// The 100 ms match timeout bounds regex time; on timeout the engine throws
        /// RegexMatchTimeoutException, which IsValid does not catch. The character class places no
        /// limit on where '!' or '*' may appear.
        /// </summary>
        [GeneratedRegex(@"^[a-zA-Z0-9_*?\[\]!\-]+$", RegexOptions.None, 100)]
        private static partial Regex REGEXMcpToolName();

    }
}
