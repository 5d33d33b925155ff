/*
 * Names five GitLab provider properties as enum members numbered 0 to 4 in order.
 */
namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public enum GitLabCredentialProviderProperties
    {
        AccessLevel,
        Scope,
        TokenLifetime,
        GitLabEntities,
        AccountName
    }
}
