/*
 * Counts received proxy token requests in one process-wide Prometheus counter, which callers
 * advance once per request through Increment.
 */
using Prometheus;

namespace Syteto.AgentController.Business.Metrics;

public static class TokenRequestMetrics
{
    /// <summary>
    /// Created once, on first use of the class, in prometheus-net's default registry.
    /// </summary>
    private static readonly Counter TokenRequestCounter = Prometheus.Metrics.CreateCounter(
        "syteto_agent_controller_proxy_token_requests_total",
        "Number of Token Requests Received");

    public static void Increment()
    {
        TokenRequestCounter.Inc();
    }
}
