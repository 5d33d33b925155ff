/*
 * Discovery error kinds internal to the assembly, where None is 0 and so the default.
 */
namespace Syteto.Common.Utils
{
    internal enum DiscoveryDocumentErrorKind
    {
        None,
        InvalidIdentityServerUrl,
        RetrievalFailed
    }
}
