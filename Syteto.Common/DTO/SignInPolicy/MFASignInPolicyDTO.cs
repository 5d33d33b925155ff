/*
 * Sign-in policy that carries only whether MFA is required.
 */
namespace Syteto.Common.DTO.SignInPolicy;

public class MFASignInPolicyDTO
{
    public bool MFARequired { get; set; }
}
