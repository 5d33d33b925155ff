/*
 * Enumerates secret credential shapes, with PlainText as 0 and so the default.
 */
namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types
{
    public enum SecretManagerCredentialType
    {
        PlainText,
        SingleKey,
        UsernamePassword,
    }
}
