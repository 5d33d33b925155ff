/*
 * Provider states with explicit values; Ready is 0, so a default value reads as Ready.
 */
namespace Syteto.Common
{
    public enum GitLabCredentialProviderStatus
    {
        Ready = 0,
        Error = 1,
        TokenRotationError = 2,
        Pending = 3
    }
}
