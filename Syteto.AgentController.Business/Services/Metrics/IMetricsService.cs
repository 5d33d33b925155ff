/*
 * Contract for counting token requests and reading their running total.
 */
namespace Syteto.AgentController.Business.Services.Metrics
{
    public interface IMetricsService
    {
        void IncrementTokenRequestCounter();
        double GetTokenRequestCounterValue();
    }
}
