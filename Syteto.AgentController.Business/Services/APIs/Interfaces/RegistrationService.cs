/*
 * Supplies a factory delegate that picks the registration implementation on each call. A non-empty
 * agent controller id selects the assessment service; otherwise the device-code service is used.
 */
using Syteto.AgentController.Business.Helpers.Interfaces;

namespace Syteto.AgentController.Business.Services.APIs.Interfaces;

public delegate IRegistrationService RegistrationServiceFactory();

public static class RegistrationService
{
    public static RegistrationServiceFactory GetFactory(IServiceProvider serviceProvider)
    {
        // The id is checked each time the delegate runs, not when GetFactory runs, so an id stored
        // later switches later calls to the assessment path.
        return delegate
        {
            var agentControllerHelper = serviceProvider.GetService<IAgentControllerHelper>();

            if (!string.IsNullOrEmpty(agentControllerHelper!.GetAgentControllerId()))
                return serviceProvider.GetService<AssessmentRegistrationService>()!;

            else
                return serviceProvider.GetService<DeviceCodeRegistrationService>()!;
        };
    }
}
