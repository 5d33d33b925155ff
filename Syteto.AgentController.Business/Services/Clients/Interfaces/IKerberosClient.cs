/*
 * Declares a synchronous call that returns Kerberos attestation information as a DTO.
 */
using Syteto.Common.DTO.EdgeController.Attestation.Kerberos;

namespace Syteto.AgentController.Business.Services.Clients.Interfaces
{
    public interface IKerberosClient
    {
        KerberosAttestationDTO GetAttestationInfo();
    }
}
