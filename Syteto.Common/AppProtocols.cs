/*
 * Enumerates application protocols with fixed numeric values. Each member carries a Description
 * attribute with a display name, which can differ from the member name, as "PostgreSQL" does for
 * Postgres.
 */
using System.ComponentModel;

namespace Syteto.Common;

public enum AppProtocols
{
    [Description("Redshift")]
    Redshift = 0,

    [Description("HTTP")]
    HTTP = 1,

    [Description("MySQL")]
    MySQL = 2,

    [Description("PostgreSQL")]
    Postgres = 3,

    [Description("Redis")]
    Redis = 4,

    [Description("Snowflake")]
    Snowflake = 5,

    [Description("TCP")]
    TCP = 6,

    [Description("Oracle Database")]
    OracleDatabase = 7,

    [Description("MCP")]
    MCP = 8,

    [Description("Microsoft SQL Server")]
    MicrosoftSQLServer = 9
}
