/*
 * String constants for auth schemes; Password has the same "password" text as
 * ServiceAuthMethods.Password.
 */
namespace Syteto.Common.DTO.Tenant.Workload
{
    public static class ServiceAuthSchemes
    {
        public const string Bearer = "bearer";
        public const string Header = "header";
        public const string Password = "password";
        public const string QueryParameter = "queryParameter";
    }
}
