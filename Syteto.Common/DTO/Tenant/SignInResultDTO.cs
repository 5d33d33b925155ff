/*
 * Sign-in outcome: a success flag, a message and a token.
 */
namespace Syteto.Common.DTO.Tenant;

public class SignInResultDTO
{
    public bool Success { get; set; }
    public string Message { get; set; }
    public string Token { get; set; }
}
