/*
 * Defines five TLS provider values; None is zero, the enum's default.
 */
namespace Syteto.AgentController.Business.Services
{
    public enum TlsProviders
    {
        None,
        Syteto,
        Customer,
        IncompleteCustomer,
        Both
    }
}
