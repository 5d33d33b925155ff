using Syteto.AgentController.Business.States;

namespace Syteto.AgentController.Business.Services.StateService.Interfaces;

public interface IStateService
{
    bool Registered { get; }
    bool ReadyToAttest { get; }
    AgentState GetState();
    void SetState(AgentState state);

    /// <summary>
    /// Which party supplies the TLS certificates, from the TLS settings.
    /// </summary>
    TlsProviders TlsProvider { get; }
}
