/*
 * Holds the agent controller's current registration state, shared across threads by the
 * singleton's callers, and works out from the environment settings which party supplies the TLS
 * certificates.
 */
using Syteto.AgentController.Business.Services.Interfaces;
using Syteto.AgentController.Business.Services.StateService.Interfaces;
using Syteto.AgentController.Business.States;

namespace Syteto.AgentController.Business.Services.StateService;

public class StateService : IStateService
{
    private readonly IEnvironmentService _environmentService;
    /// <summary>
    /// Each instance starts unregistered until a caller moves it on with SetState.
    /// </summary>
    private AgentState _state = new UnregisteredState();

    public StateService(IEnvironmentService environmentService)
    {
        _environmentService = environmentService;
    }

    /// <summary>
    /// Reads the state once, so a concurrent SetState cannot mix two states into one answer.
    /// </summary>
    public bool Registered => GetState() is RegisteredState or ReadyToAttestState;

    public bool ReadyToAttest => GetState() is ReadyToAttestState;

    public AgentState GetState() => Volatile.Read(ref _state);

    /// <summary>
    /// Volatile makes a state written on one thread visible to readers on others; there is no
    /// compare-and-swap, so when two writers race, the last write stays.
    /// </summary>
    public void SetState(AgentState state) => Volatile.Write(ref _state, state);

    /// <summary>
    /// Syteto's certificate is in effect when its hostname is set; a customer certificate needs
    /// both paths, and one path alone is IncompleteCustomer.
    /// </summary>
    public TlsProviders TlsProvider => (_environmentService.SytetoManagedTlsEnabled, _environmentService.CustomerManagedTlsEnabled) switch
    {
        (true, true) => TlsProviders.Both,
        (true, false) => TlsProviders.Syteto,
        (false, true) => TlsProviders.Customer,
        _ when _environmentService.CustomerManagedTlsIncomplete => TlsProviders.IncompleteCustomer,
        _ => TlsProviders.None
    };
}
