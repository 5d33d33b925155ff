/*
 * Runs a subclass's RunPeriodicTask in a loop, waiting between runs for the period the subclass
 * gives through CurrentPeriodMs. A subclass can call CancelDelay from another thread to cut the
 * wait short. That cancels the internal source linked into the delay token, and the loop catches
 * the resulting TaskCanceledException. Because the host's stopping token is not set, the loop
 * builds fresh token sources and runs the task again at once. Only the stopping token ends the
 * loop.
 */
using Syteto.AgentController.Business.Helpers;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using PeriodicTaskServiceLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.PeriodicTaskService;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

public abstract class PeriodicTaskService : BackgroundService
{
    private readonly ILogger _logger;
    /// <summary>
    /// Replaced by the loop after every wake-up, so callers outside the loop read it with
    /// Volatile.Read.
    /// </summary>
    private CancellationTokenSource _delayCancellation;

    public PeriodicTaskService(ILogger logger)
    {
        _logger = logger;
        _delayCancellation = new();
    }

    // Task-specific methods
    public abstract int CurrentPeriodMs();

    protected abstract string TaskLogName();

    /// <summary>
    /// Task.Delay throws TaskCanceledException when the token is cancelled, and ExecuteAsync relies
    /// on that to tell a wake-up from a stop; a period of -1 waits until one of them happens.
    /// </summary>
    protected virtual async Task DelayForPeriod(CancellationToken cancelToken)
    {
        var ms = CurrentPeriodMs();
        LogBeginDelay(_logger, TaskLogName(), ms, null);
        await Task.Delay(CurrentPeriodMs(), cancelToken);
    }

    /// <summary>
    /// The default does no work, so a subclass that does not override it only waits out its
    /// periods.
    /// </summary>
    public virtual async Task RunPeriodicTask()
    {
        await Task.CompletedTask;
    }

    protected void CancelDelay()
    {
        try
        {
            // Cancelling this source also cancels the linked token; if no delay is pending, that
            // token stays cancelled and the next DelayForPeriod ends at once, so the wake-up is
            // not lost.
            Volatile.Read(ref _delayCancellation).Cancel();
        }
        catch (ObjectDisposedException)
        {
            // The loop is replacing the source after an earlier wake-up and runs the task again anyway.
        }
    }

    /// <summary>
    /// Calls RunPeriodicTask, and then delays for a period determined by CurrentPeriodMs according to a runner's needs
    /// </summary>
    /// <param name="stoppingToken"></param>
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // Linked so that either host shutdown or CancelDelay ends the current delay.
        var combinedToken = CancellationTokenSource.CreateLinkedTokenSource(stoppingToken, _delayCancellation.Token);

        LogJobStarted(_logger, TaskLogName(), null);

        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                await RunPeriodicTask();
                await DelayForPeriod(combinedToken.Token);
            }
            catch (TaskCanceledException)
            {
                // A TaskCanceledException thrown by RunPeriodicTask itself also lands here and is
                // treated as a wake-up unless the host is stopping.
                if (stoppingToken.IsCancellationRequested)
                {
                    break;
                }

                // If our task wasn't cancelled but our internal delay task was, refresh the delay token and start over
                LogAwoken(_logger, TaskLogName(), null);

                _delayCancellation.Dispose();
                _delayCancellation = new();

                // A cancelled source cannot be reset, so without rebuilding the linked source
                // every later delay would end immediately.
                combinedToken.Dispose();
                combinedToken = CancellationTokenSource.CreateLinkedTokenSource(_delayCancellation.Token, stoppingToken);
            }
            catch (Exception e)
            {
                // Any other exception is logged and the usual period is waited out, so a task that
                // fails every time is retried once a period. A cancelled wait ends it early.
                LogUnhandledException(_logger, TaskLogName(), e);
                // If this wait is cancelled, the linked token is not refreshed here, so the next
                // iteration's delay throws at once and the catch above rebuilds the sources.
                await DelayForPeriod(combinedToken.Token).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            }
        }

        // Reached only once the stopping token is set, either through the loop condition or the
        // break.
        LogTaskCanceled(_logger, TaskLogName(), null);
    }
    #region Logging

    private static readonly Action<ILogger, String, Exception?> LogJobStarted =
        LoggerMessage.Define<String>(LogLevel.Debug,
            EventIdGenerator.Generate<PeriodicTaskServiceLogEvents>(PeriodicTaskServiceLogEvents.JobStarted),
            "Periodic task ({TaskName:l}) has started.");

    private static readonly Action<ILogger, String, Exception?> LogUnhandledException =
        LoggerMessage.Define<String>(LogLevel.Error,
            EventIdGenerator.Generate<PeriodicTaskServiceLogEvents>(PeriodicTaskServiceLogEvents.UnhandledException),
            "Periodic task ({TaskName:l}) failed to handle an exception.");

    private static readonly Action<ILogger, String, Exception?> LogTaskCanceled =
        LoggerMessage.Define<String>(LogLevel.Information,
            EventIdGenerator.Generate<PeriodicTaskServiceLogEvents>(PeriodicTaskServiceLogEvents.TaskCanceled),
            "Periodic task ({TaskName:l}) canceled by another task.");

    private static readonly Action<ILogger, String, Exception?> LogAwoken =
        LoggerMessage.Define<String>(LogLevel.Debug,
            EventIdGenerator.Generate<PeriodicTaskServiceLogEvents>(PeriodicTaskServiceLogEvents.Awoken),
            "Periodic task ({TaskName:l}) awoken by another thread.");

    private static readonly Action<ILogger, String, int, Exception?> LogBeginDelay =
        LoggerMessage.Define<String, int>(LogLevel.Debug,
            EventIdGenerator.Generate<PeriodicTaskServiceLogEvents>(PeriodicTaskServiceLogEvents.BeginDelay),
            "Periodic task ({TaskName:l}) delaying for {NewPeriod}ms.");

    #endregion
}
