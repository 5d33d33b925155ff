/*
 * Sortable authorization event fields. Each Description holds a dotted field path, such as
 * data.workload.client.name for ClientWorkload.
 */
using System.ComponentModel;

namespace Syteto.Common;

public enum AuthorizationEventOrderBy
{
    [Description("data.meta.timestamp")] Timestamp = 0,

    [Description("data.meta.clientIP")] ClientIp = 1,

    [Description("data.meta.contextId")] ContextId = 2,

    [Description("data.workload.client.name")] ClientWorkload = 3,

    [Description("data.workload.server.name")] ServerWorkload = 4,

    [Description("data.meta.severity")] Severity = 5
}
