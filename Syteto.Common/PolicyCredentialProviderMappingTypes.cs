/*
 * Mapping kinds with None as 0, the default, followed by four sources.
 */
namespace Syteto.Common
{
    public enum PolicyCredentialProviderMappingTypes
    {
        None,
        AccountName,
        HttpHeader,
        HttpBody,
        AccessKeyId
    }
}
