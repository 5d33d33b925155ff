/*
 * Pairs an access token and its expiry with a refresh token.
 */
using Syteto.Common.DTO.Tokens;
namespace Syteto.Common.DTO.Tokens;

public class AuthTokens
{
    public AccessToken AccessToken { get; set; }
    public string RefreshToken { get; set; }
}
