/*
 * Certificate authority kinds numbered 1 to 5, starting with Root.
 */
namespace Syteto.Common;

public enum CATypes
{
    Root = 1,
    Intermediate = 2,
    Issuing = 3,
    KerberosAttestation = 4,
    SytetoManagedTLS = 5
}
