namespace Syteto.AgentController.Business.Helpers;

public static class RetryAndWait
{
    /// <summary>
    /// initial * factor^(attempt - 1), varied by up to jitterRatio either way and capped at max.
    /// Attempt 1 is the first retry.
    /// </summary>
    public static TimeSpan CalculateBackoffWithJitter(TimeSpan initial, TimeSpan max, double factor, int attempt,
        double jitterRatio, Random random)
    {
        var backoffMs = Math.Min(initial.TotalMilliseconds * Math.Pow(factor, Math.Max(attempt - 1, 0)), max.TotalMilliseconds);
        var jitterMs = backoffMs * jitterRatio * (random.NextDouble() * 2 - 1);
        return TimeSpan.FromMilliseconds(Math.Clamp(backoffMs + jitterMs, 0, max.TotalMilliseconds));
    }
}
