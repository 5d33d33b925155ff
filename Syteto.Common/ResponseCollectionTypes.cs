/*
 * Dotted string keys for HTTP response parts (header, body and identity), each under an "http."
 * prefix.
 */
namespace Syteto.Common
{
    public static class ResponseCollectionTypes
    {
        public const string HttpHeader = "http.header";
        public const string HttpBody = "http.body";
        public const string HttpIdentity = "http.identity";
    }
}
