/*
 * Message subtypes for a managed GitLab account, where Add is 1 and Edit is 2.
 */
namespace Syteto.Common
{
    public enum ManagedGitLabAccountSqsMessageSubtype
    {
        Add = 1,
        Edit
    }
}
