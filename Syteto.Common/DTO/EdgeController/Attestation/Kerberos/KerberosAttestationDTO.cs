namespace Syteto.Common.DTO.EdgeController.Attestation.Kerberos;

/// <summary>
/// Kerberos attestation information of this host.
/// </summary>
public class KerberosAttestationDTO
{
}
