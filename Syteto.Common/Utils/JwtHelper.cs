using System;
using System.Linq;
using System.IdentityModel.Tokens.Jwt;

namespace Syteto.Common.Utils;

/// <summary>
/// Helper class for processing JWT tokens
/// </summary>
public static class JwtHelper
{
    /// <summary>
    /// Reads the "exp" claim from the JWT payload, returning the Unix timestamp or null.
    /// Uses JwtSecurityTokenHandler.ReadJwtToken() to parse all claims in a single pass,
    /// avoiding the overhead of Split + Base64Decode + JsonDocument.Parse.
    /// </summary>
    public static long? TryGetExpirationClaim(string? token)
    {
        if (string.IsNullOrWhiteSpace(token))
        {
            return null;
        }

        try
        {
            var handler = new JwtSecurityTokenHandler();
            if (!handler.CanReadToken(token))
            {
                return null;
            }

            var jwt = handler.ReadJwtToken(token);
            // The handler may expose "exp" as a string claim. A non-integer value yields null.
            var expClaim = jwt.Claims.FirstOrDefault(c => c.Type == "exp");
            if (expClaim != null && long.TryParse(expClaim.Value, out var expiration))
            {
                return expiration;
            }
        }
        catch
        {
            // Return null on any parsing failure
        }

        return null;
    }
}
