using Microsoft.Extensions.Logging;

namespace Syteto.AgentController.Business.Helpers;

public static class EventIdGenerator
{
    /// <summary>
    /// The id is the enum value, the name is the enum and member, e.g. "TlsSyncUpService.JobActive".
    /// </summary>
    public static EventId Generate<T>(T logEvent) where T : struct, Enum
    {
        return new EventId(Convert.ToInt32(logEvent), $"{typeof(T).Name}.{logEvent}");
    }
}
