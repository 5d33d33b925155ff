/*
 * OIDC client auth choices: KeyPair is 1 and ClientSecret is 2, so zero is unnamed.
 */
namespace Syteto.Common
{
    public enum OidcClientAuthType
    {
        KeyPair = 1,
        ClientSecret
    }
}
