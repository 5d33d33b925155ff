/*
 * CA key kinds numbered 1 to 5; values 1, 2, 4 and 5 mirror CATypes.
 */
namespace Syteto.Common;

public enum CAKeyTypes
{
	rootCA = 1,
	intermediateCA = 2,
	tlsDecryptCA = 3,
	kerberosAttestationCA = 4,
	sytetoManagedTLSCA = 5
}
