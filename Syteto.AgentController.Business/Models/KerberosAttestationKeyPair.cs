namespace Syteto.AgentController.Business.Models;

/// <summary>
/// The Kerberos attestation certificate (PublicKey) and its private key, under the name the
/// services use for InstanceKeyPair.
/// </summary>
public class KerberosAttestationKeyPair : InstanceKeyPair
{
}
