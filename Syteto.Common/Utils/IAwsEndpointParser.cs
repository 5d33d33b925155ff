/*
 * Try-style parser that turns a hostname into AwsEndpointInfo and returns a bool to signal
 * success.
 */
namespace Syteto.Common.Utils
{
    public interface IAwsEndpointParser
    {
        bool TryParse(string hostname, out AwsEndpointInfo endpointInfo);
    }
}
