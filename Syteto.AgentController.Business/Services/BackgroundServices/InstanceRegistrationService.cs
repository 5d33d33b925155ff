/*
 * Runs at host start as a background service and moves the agent controller through two stages
 * kept in IStateService: registered, then, with Kerberos enabled, ready to attest. Each stage
 * loops until its state is set, waiting with growing jittered backoff between failed attempts. A
 * successful registration stores the returned external id in IAgentControllerHelper before the
 * attestation certificate is requested, so that request goes out under the new id. The loops end
 * on success, on a state already set, or when the token is cancelled during a wait.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using Syteto.AgentController.Business.Services.StateService.Interfaces;
using Syteto.AgentController.Business.States;
using InstanceRegistrationLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.InstanceRegistrationService;

namespace Syteto.AgentController.Business.Services.BackgroundServices;

/// <summary>
/// Registers the agent controller at start, retrying with backoff until the cloud accepts it, then,
/// with Kerberos on, obtains the attestation certificate the same way.
/// </summary>
public class InstanceRegistrationService : BackgroundService, IInstanceRegistrationService
{
    /// <summary>
    /// With factor 1.5 the unjittered waits are 1 s, 1.5 s, 2.25 s, 3.375 s and so on, reaching the
    /// 30 s cap at attempt 10, where 1.5^9 is about 38.4.
    /// </summary>
    public static readonly TimeSpan InitialBackoff = TimeSpan.FromSeconds(1);
    public static readonly TimeSpan MaxBackoff = TimeSpan.FromSeconds(30);

    private readonly RegistrationServiceFactory _registrationServiceFactory;
    private readonly IAgentControllerHelper _agentControllerHelper;
    private readonly IAgentControllerService _agentControllerService;
    private readonly IStateService _stateService;
    private readonly IEnvironmentService _environmentService;
    private readonly ILogger<InstanceRegistrationService> _logger;
    /// <summary>
    /// One Random per service, used only from the sequential retry loops.
    /// </summary>
    private readonly Random _random = new();

    public InstanceRegistrationService(RegistrationServiceFactory registrationServiceFactory,
        IAgentControllerHelper agentControllerHelper, IAgentControllerService agentControllerService,
        IStateService stateService, IEnvironmentService environmentService, ILogger<InstanceRegistrationService> logger)
    {
        _registrationServiceFactory = registrationServiceFactory;
        _agentControllerHelper = agentControllerHelper;
        _agentControllerService = agentControllerService;
        _stateService = stateService;
        _environmentService = environmentService;
        _logger = logger;
    }

    protected override Task ExecuteAsync(CancellationToken stoppingToken) => TryRegister(stoppingToken);

    public async Task TryRegister(CancellationToken cancellationToken)
    {
        // The condition is checked before every attempt, so a controller already marked registered
        // goes straight to the attestation loop; attempt counts failed tries for the backoff.
        for (var attempt = 1; !_stateService.Registered; attempt++)
        {
            try
            {
                var result = await _registrationServiceFactory().Register();
                // Either null collapses into a null externalId, which fails the check below.
                var externalId = result?.Result?.ExternalId;
                // Success needs a 2xx status and a non-empty id; a 200 without an id is logged as
                // a refusal and retried.
                if ((int)result.StatusCode is >= 200 and < 300 && !string.IsNullOrEmpty(externalId))
                {
                    // The id is stored before the state changes, so anything reacting to
                    // RegisteredState already reads the new id.
                    _agentControllerHelper.StoreAgentControllerId(externalId);
                    _stateService.SetState(new RegisteredState());
                    LogRegistered(_logger, externalId, null);
                    break;
                }

                LogRegistrationFailed(_logger, (int)result.StatusCode, null);
            }
            catch (Exception ex)
            {
                LogRegistrationError(_logger, ex);
            }

            // Reached after a refusal or an exception; a cancelled token makes this wait throw,
            // which ends TryRegister.
            await Delay(attempt, cancellationToken);
        }

        // Skipped entirely when Kerberos is off or attestation is already ready; attempt starts at
        // 1 again, so the backoff starts small again.
        for (var attempt = 1; _environmentService.KerberosEnabled && !_stateService.ReadyToAttest; attempt++)
        {
            // ObtainCertificate catches and logs its own exceptions and returns false, so this
            // loop needs no catch.
            if (await _agentControllerService.ObtainCertificate())
            {
                _stateService.SetState(new ReadyToAttestState());
                break;
            }

            LogAttestationCertificateFailed(_logger, null);
            await Delay(attempt, cancellationToken);
        }
    }

    /// <summary>
    /// For attempt 3: 1000 × 1.5² = 2250 ms, varied by up to 20% either way, so between 1800 and
    /// 2700 ms.
    /// </summary>
    private Task Delay(int attempt, CancellationToken cancellationToken) =>
        Task.Delay(RetryAndWait.CalculateBackoffWithJitter(InitialBackoff, MaxBackoff, 1.5, attempt, 0.2, _random), cancellationToken);

    private static readonly Action<ILogger, string, Exception?> LogRegistered =
        LoggerMessage.Define<string>(LogLevel.Information,
            EventIdGenerator.Generate(InstanceRegistrationLogEvents.Registered),
            "Agent controller registered with id {AgentControllerId}.");

    private static readonly Action<ILogger, int, Exception?> LogRegistrationFailed =
        LoggerMessage.Define<int>(LogLevel.Warning,
            EventIdGenerator.Generate(InstanceRegistrationLogEvents.RegistrationFailed),
            "Agent controller registration was refused ({StatusCode}). Retrying.");

    private static readonly Action<ILogger, Exception?> LogRegistrationError =
        LoggerMessage.Define(LogLevel.Error,
            EventIdGenerator.Generate(InstanceRegistrationLogEvents.RegistrationError),
            "Agent controller registration failed due to an exception. Retrying.");

    private static readonly Action<ILogger, Exception?> LogAttestationCertificateFailed =
        LoggerMessage.Define(LogLevel.Warning,
            EventIdGenerator.Generate(InstanceRegistrationLogEvents.AttestationCertificateFailed),
            "Kerberos attestation certificate could not be obtained. Retrying.");
}
