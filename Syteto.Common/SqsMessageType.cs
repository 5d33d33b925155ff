/*
 * Queue message types, with one member, ManagedGitLabAccountCredentialProvider, set to 1.
 */
namespace Syteto.Common
{
    public enum SqsMessageType
    {
        ManagedGitLabAccountCredentialProvider = 1,
    }
}
