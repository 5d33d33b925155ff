/*
 * Creates a fresh RSA key and certificate signing request locally, sends only the CSR through the
 * edge commander client, and pairs the returned certificate with the key that stayed in the
 * process. ObtainCertificate stores the resulting Kerberos attestation pair in the shared
 * IAgentControllerHelper, while ObtainManagedTlsCertificate hands its pair back in a Result for
 * the caller to use. Both requests go out under whatever agent controller id the helper holds at
 * that moment. Failures are logged and turned into false or a failed Result instead of an
 * exception.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Helpers.Interfaces;
using Syteto.AgentController.Business.Models;
using Syteto.AgentController.Business.Services.APIs.Interfaces;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.AgentController.Business.Services.Interfaces;
using AgentControllerServiceLogEvents = Syteto.AgentController.Business.Helpers.LogEvents.Business.AgentControllerService;

namespace Syteto.AgentController.Business.Services.APIs;

/// <summary>
/// Gets the agent controller's certificates from the cloud for CSRs made here, and reports its TLS
/// certificate.
/// </summary>
public class AgentControllerService : IAgentControllerService
{
    private readonly IEdgeCommanderClientWrapper _client;
    private readonly IAgentControllerHelper _agentControllerHelper;
    private readonly IEnvironmentService _environmentService;
    private readonly ILogger<AgentControllerService> _logger;

    public AgentControllerService(IEdgeCommanderClientWrapper client, IAgentControllerHelper agentControllerHelper,
        IEnvironmentService environmentService, ILogger<AgentControllerService> logger)
    {
        _client = client;
        _agentControllerHelper = agentControllerHelper;
        _environmentService = environmentService;
        _logger = logger;
    }

    public async Task<bool> ObtainCertificate()
    {
        try
        {
            var id = _agentControllerHelper.GetAgentControllerId();
            // The attestation CSR has the agent controller id as common name and no DNS name.
            var (privateKey, csr) = CreateKeyAndCsr(id, null);
            var certificate = await _client.GetCertificate(id, csr);

            // Only reached once the certificate arrives, so a failed request leaves any key pair
            // stored earlier unchanged.
            _agentControllerHelper.SetKerberosAttestationKeyPair(new KerberosAttestationKeyPair
            {
                PublicKey = certificate,
                PrivateKey = privateKey
            });
            return true;
        }
        catch (Exception ex)
        {
            LogCertificateRequestFailed(_logger, "Kerberos attestation", ex);
            return false;
        }
    }

    public async Task<Result<ManagedTlsKeyPair>> ObtainManagedTlsCertificate()
    {
        try
        {
            var hostname = _environmentService.ManagedTlsHostname;
            // The managed TLS hostname serves as both the common name and the single DNS subject
            // alternative name.
            var (privateKey, csr) = CreateKeyAndCsr(hostname, hostname);
            var chain = await _client.GetAgentControllerTlsCertificate(_agentControllerHelper.GetAgentControllerId(), csr);
            // A null chain, or one where every certificate issued another, has no leaf and counts
            // as a failure; on success the whole chain is kept, not just the leaf.
            if (LeafCertificateExtractor.ExtractLeafCertificate(chain) == null)
            {
                return Result<ManagedTlsKeyPair>.Failure("The cloud returned no TLS certificate.");
            }

            return Result<ManagedTlsKeyPair>.Success(new ManagedTlsKeyPair
            {
                ManagedTlsCertificateChain = chain,
                PrivateKey = privateKey
            });
        }
        catch (Exception ex)
        {
            LogCertificateRequestFailed(_logger, "Syteto-managed TLS", ex);
            // The exception message becomes the Result's error text for the caller.
            return Result<ManagedTlsKeyPair>.Failure(ex.Message);
        }
    }

    public async Task<bool> PostTlsCertificate(X509Certificate2 certificate)
    {
        try
        {
            // The client's own false passes straight through; an exception is logged and reported
            // as false too.
            return await _client.PostTlsCertificate(_agentControllerHelper.GetAgentControllerId(), certificate);
        }
        catch (Exception ex)
        {
            LogTlsCertificatePostFailed(_logger, ex);
            return false;
        }
    }

    /// <summary>
    /// A new RSA key and a PEM CSR for it with the common name, and the DNS name when one is given.
    /// </summary>
    private static (AsymmetricKeyParameter PrivateKey, string Csr) CreateKeyAndCsr(string commonName, string dnsName)
    {
        // A 2048-bit key; the using disposes it when the method returns, after the return
        // expression has exported it into a BouncyCastle key pair.
        using var rsa = RSA.Create(2048);
        // The CSR is signed with SHA-256 and PKCS#1 v1.5 padding, with the common name placed in
        // the subject as given.
        var request = new CertificateRequest(new X500DistinguishedName($"CN={commonName}"), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        // A null or empty DNS name adds no subject alternative name extension, as for the
        // attestation CSR.
        if (!string.IsNullOrEmpty(dnsName))
        {
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(dnsName);
            request.CertificateExtensions.Add(names.Build());
        }

        // The PEM text is what the client sends; the private half is what the callers store or
        // return next to the certificate.
        return (DotNetUtilities.GetRsaKeyPair(rsa).Private, request.CreateSigningRequestPem());
    }

    private static readonly Action<ILogger, string, Exception?> LogCertificateRequestFailed =
        LoggerMessage.Define<string>(LogLevel.Error,
            EventIdGenerator.Generate(AgentControllerServiceLogEvents.CertificateRequestFailed),
            "Requesting the {CertificateKind} certificate failed.");

    private static readonly Action<ILogger, Exception?> LogTlsCertificatePostFailed =
        LoggerMessage.Define(LogLevel.Error,
            EventIdGenerator.Generate(AgentControllerServiceLogEvents.TlsCertificatePostFailed),
            "Posting the TLS certificate failed.");
}
