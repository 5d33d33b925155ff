/*
 * Declares one asynchronous registration attempt that takes a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Syteto.AgentController.Business.Services.BackgroundServices.Interfaces
{
    public interface IInstanceRegistrationService
    {
        Task TryRegister(CancellationToken cancellationToken);
    }
}
