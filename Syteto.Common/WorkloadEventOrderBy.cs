/*
 * Sort fields for workload events, where each member's Description holds a dotted path into event
 * data, such as "data.meta.timestamp" for Timestamp.
 */
using System.ComponentModel;

namespace Syteto.Common
{
    public enum WorkloadEventOrderBy
    {
        [Description("data.meta.timestamp") ]  Timestamp,
        [Description("data.meta.connectionId")] ConnectionId,
        [Description("data.meta.eventType")] EventType,
        [Description("data.workload.client.name")] ClientWorkload,
        [Description("data.workload.server.name")] ServerWorkload,
        [Description("data.meta.severity")] Severity,
    }
}
