/*
 * A Serilog enricher that adds the current managed thread id and the tenant id from the injected
 * context service to every log event.
 */
using System;
using Syteto.Common.Services.Interfaces;
using Serilog.Core;
using Serilog.Events;

namespace Syteto.Common.Utils;

public class LogEventEnricher : ILogEventEnricher
{
    private readonly ISytetoContextService _sytetoContext;

    public LogEventEnricher(ISytetoContextService sytetoContext)
    {
        _sytetoContext = sytetoContext;
    }

    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
    {
        // AddPropertyIfAbsent keeps any ThreadId or TenantId the event already has.
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("ThreadId", Environment.CurrentManagedThreadId));
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("TenantId", _sytetoContext.GetTenantId()));
    }
}
