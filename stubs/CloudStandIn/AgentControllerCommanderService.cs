// Part of the Syteto cloud stand-in: the AgentControllerCommander rpcs the agent controller calls.
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Syteto.API.EdgeController.V1;

namespace Syteto.Stubs.Cloud;

public class AgentControllerCommanderService : AgentControllerCommander.AgentControllerCommanderBase
{
    private readonly Registry _registry;
    private readonly CertificateAuthority _authority;
    private readonly ILogger<AgentControllerCommanderService> _logger;

    public AgentControllerCommanderService(Registry registry, CertificateAuthority authority, ILogger<AgentControllerCommanderService> logger)
    {
        _registry = registry;
        _authority = authority;
        _logger = logger;
    }

    public override Task<AgentTokenResponse> GetAgentToken(AgentTokenRequest request, ServerCallContext context)
    {
        var (token, expiresAt) = _registry.IssueToken();
        _logger.LogInformation("Issued an agent token");
        return Task.FromResult(new AgentTokenResponse
        {
            Token = new AgentTokenResponse.Types.Token
            {
                AccessToken = token,
                TokenType = "Bearer",
                Expiration = Timestamp.FromDateTime(expiresAt)
            }
        });
    }

    public override Task<AgentControllerCSRResponse> GetKerberosAttestationCertificate(AgentControllerCSRRequest request, ServerCallContext context)
    {
        CheckCaller(context, request.AgentControllerId);
        var certificate = _authority.Sign(request.Csr, false);
        _logger.LogInformation("Signed Kerberos attestation CSR for {Subject}, valid until {NotAfter}", certificate.Subject, certificate.NotAfter);
        return Task.FromResult(new AgentControllerCSRResponse { PublicKey = certificate.ExportCertificatePem() });
    }

    public override Task<AgentControllerTlsCertificateCsrResponse> GetAgentControllerTlsCertificate(AgentControllerTlsCertificateCsrRequest request, ServerCallContext context)
    {
        CheckCaller(context, request.AgentControllerId);
        var certificate = _authority.Sign(request.Csr, true);
        _logger.LogInformation("Signed TLS CSR for {Subject}, valid until {NotAfter}", certificate.Subject, certificate.NotAfter);
        return Task.FromResult(new AgentControllerTlsCertificateCsrResponse
        {
            TlsCertificate = certificate.ExportCertificatePem() + "\n" + _authority.CaPem
        });
    }

    public override Task<PostTlsCertificateResponse> PostTlsCertificate(PostTlsCertificateRequest request, ServerCallContext context)
    {
        CheckCaller(context, request.AgentControllerId);
        var certificate = System.Security.Cryptography.X509Certificates.X509Certificate2.CreateFromPem(request.TlsCertificate);
        _registry.PostedCertificates[request.AgentControllerId] = request.TlsCertificate;
        _logger.LogInformation("Persisted TLS certificate of {AgentControllerId} on host {HostName}: subject {Subject}, issuer {Issuer}, thumbprint {Thumbprint}",
            request.AgentControllerId, request.Metadata?.HostName, certificate.Subject, certificate.Issuer, certificate.Thumbprint);
        return Task.FromResult(new PostTlsCertificateResponse { Persisted = true });
    }

    private void CheckCaller(ServerCallContext context, string agentControllerId)
    {
        if (!_registry.IsValidToken(context.RequestHeaders.GetValue("authorization")))
        {
            throw new RpcException(new Status(StatusCode.Unauthenticated, "Missing or invalid bearer token"));
        }

        if (!_registry.IsKnownAgentController(agentControllerId))
        {
            throw new RpcException(new Status(StatusCode.PermissionDenied, $"Unknown agent controller {agentControllerId}"));
        }
    }
}
