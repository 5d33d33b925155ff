/*
 * Connection settings read by SytetoValkeyClient; setting both User and ReplicationGroupId turns
 * on IAM authentication over TLS.
 */
namespace Syteto.Common.Valkey;

public class ValkeyOptions
{
    public string Host { get; set; } = null!;
    public int Port { get; set; } = 6379;
    public string User { get; set; }
    public string ReplicationGroupId { get; set; }
    public int DefaultTtlMinutes { get; set; } = 15;
    public int TelemetryTtlHours { get; set; } = 48;
}
