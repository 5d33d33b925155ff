/*
 * Contract pairing a read-only debug flag with a method taking a TimeSpan.
 */
using System;

namespace Syteto.AgentController.Business.Services.DebugMode.Interfaces;

public interface IDebugModeController
{
    public bool IsDebugModeEnabled { get; }
    
    void EnableDebugFor(TimeSpan interval);
}
