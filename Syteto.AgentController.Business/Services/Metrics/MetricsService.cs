/*
 * Counts token requests in a Prometheus counter created at construction and exposes its current
 * value for reading.
 */
using Prometheus;

namespace Syteto.AgentController.Business.Services.Metrics
{
    public class MetricsService : IMetricsService
    {
        private readonly Counter _tokenRequestCounter;

        public MetricsService()
        {
            _tokenRequestCounter = Prometheus.Metrics.CreateCounter(
                "syteto_agent_controller_proxy_token_requests_total",
                "Number of Token Requests Received"
            );
        }

        public void IncrementTokenRequestCounter() => _tokenRequestCounter.Inc();
        /// <summary>
        /// Returns the cumulative count, since a Prometheus counter only increases.
        /// </summary>
        public double GetTokenRequestCounterValue() => _tokenRequestCounter.Value;
    }
}
