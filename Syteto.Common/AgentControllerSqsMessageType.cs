namespace Syteto.Common;
/*
 * Keep in sync with other repository.
 */
public enum AgentControllerSqsMessageType
{
    /// <summary>
    /// Implicit values start at 0 in declaration order, so reordering or inserting members changes
    /// the numbers.
    /// </summary>
    RegisterAgentController,
    GetKerberosAttestationCertificate,
    PostTlsCertificate,
    ReportHealth,
    GetAgentControllerTlsCertificate,
}
