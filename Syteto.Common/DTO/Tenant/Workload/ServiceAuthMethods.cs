/*
 * String constants naming service auth methods in lower camel case, such as "apiKey".
 */
namespace Syteto.Common.DTO.Tenant.Workload
{
    public static class ServiceAuthMethods
    {
        public const string HttpAuth = "httpAuth";
        public const string ApiKey = "apiKey";
        public const string Password = "password";
    }
}
