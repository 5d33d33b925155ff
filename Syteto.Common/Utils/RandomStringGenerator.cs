/*
 * Builds random alphanumeric strings from cryptographically secure bytes.
 */
using System;
using System.Security.Cryptography;

namespace Syteto.Common.Utils;

public static class RandomStringGenerator
{
    public static string GenerateRandomString(int minLength, int maxLength)
    {
        if (minLength > maxLength)
        {
            throw new ArgumentException("minLength value must be less or equal to maxLength value");
        }
        // GetInt32 excludes its bound, so the length runs from minLength to maxLength - 1: min 8
        // and max 12 give 8 to 11, while equal bounds give exactly that length.
        int length = minLength + (minLength == maxLength ? 0 : RandomNumberGenerator.GetInt32(maxLength - minLength));
        return Convert.ToBase64String(RandomNumberGenerator.GetBytes(length))
            .Replace("/", string.Empty)
            .Replace("=", string.Empty)
            .Replace("+", string.Empty)
            .Substring(0, length);
    }
}
