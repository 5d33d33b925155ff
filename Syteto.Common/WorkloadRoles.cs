/*
 * Workload sides: Server is 1 and Client is 2, so zero is unnamed.
 */
namespace Syteto.Common
{
    public enum WorkloadRoles
    {
        Server = 1,
        Client
    }
}
