namespace Syteto.AgentController.Business.States;

public enum AgentControllerState
{
    Unregistered,
    Registered,
    ReadyToAttest
}

/// <summary>
/// The registration state of the agent controller.
/// </summary>
public abstract class AgentState
{
    public abstract AgentControllerState AgentControllerState { get; }
}

public class UnregisteredState : AgentState
{
    public override AgentControllerState AgentControllerState => AgentControllerState.Unregistered;
}

public class RegisteredState : AgentState
{
    public override AgentControllerState AgentControllerState => AgentControllerState.Registered;
}

/// <summary>
/// Registered, and the Kerberos attestation certificate is held.
/// </summary>
public class ReadyToAttestState : AgentState
{
    public override AgentControllerState AgentControllerState => AgentControllerState.ReadyToAttest;
}
