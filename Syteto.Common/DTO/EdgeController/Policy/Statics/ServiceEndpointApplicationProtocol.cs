/*
 * Holds application protocol names as string constants, so callers must match these exact texts,
 * including spaces and capitals such as "Amazon Redshift".
 */
namespace Syteto.Common.DTO.EdgeController.Policy.Statics
{
    public static class ServiceEndpointApplicationProtocol
    {
        /// <summary>
        /// Values differ from the constant names; for example, POSTGRES holds "PostgreSQL".
        /// </summary>
        public const string HTTP = "HTTP";
        public const string POSTGRES = "PostgreSQL";
        public const string REDSHIFT = "Amazon Redshift";
        public const string MYSQL = "MySQL";
        public const string REDIS = "Redis";
        public const string SNOWFLAKE = "Snowflake";
        public const string OAUTH = "OAuth";
        public const string ORACLEDATABASE = "Oracle Database";
        public const string MCP = "MCP";
        public const string MICROSOFTSQLSERVER = "Microsoft SQL Server";
    }
}
