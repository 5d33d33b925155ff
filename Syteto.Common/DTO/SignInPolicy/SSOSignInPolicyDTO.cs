/*
 * Sign-in policy that carries only whether SSO is required.
 */
namespace Syteto.Common.DTO.SignInPolicy;

public class SSOSignInPolicyDTO
{
    public bool SSORequired { get; set; }
}
