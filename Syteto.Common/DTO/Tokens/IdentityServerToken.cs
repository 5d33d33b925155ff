/*
 * Token request result: an IsError flag, error text and the token.
 */
using Syteto.Common.DTO.API;

namespace Syteto.Common.DTO.Tokens;

public class IdentityServerToken
{
    public bool IsError { get; set; }
    public string Error { get; set; }
    public TokenDTO Token { get; set; }
}
