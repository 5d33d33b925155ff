/*
 * Sign-in policy flags stating whether SSO and MFA are required.
 */
namespace Syteto.Common.DTO.SignInPolicy;

public class GetSignInPolicyDTO
{
    public bool SSORequired { get; set; }
    public bool MFARequired { get; set; }
}
