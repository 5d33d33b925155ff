/*
 * Exposes the TLS certificate held for reporting and takes a new one, which may be null, to
 * report.
 */
using System.Security.Cryptography.X509Certificates;

namespace Syteto.AgentController.Business.Services.BackgroundServices.Interfaces;

public interface ITlsCertificateReportingService
{
    X509Certificate2? CurrentCertificate { get; }
    void EnqueueTlsCertificate(X509Certificate2? newCert);
}
