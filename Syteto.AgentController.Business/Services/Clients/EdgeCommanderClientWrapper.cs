/*
 * Wraps two gRPC clients for the edge commander with calls for registration, a Kerberos
 * attestation certificate, a TLS certificate chain for a CSR, and posting a TLS certificate back.
 * Every call first fetches an access token from the token service and sends it as a Bearer
 * Authorization metadata header. Only Register catches exceptions, turning them into an
 * InternalServerError wrapper with a null Result; the certificate methods let gRPC, token and PEM
 * parsing errors reach the caller.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Syteto.AgentController.Business.Services.Clients.Interfaces;
using Syteto.Common.DTO.Agent;
using Syteto.Common.DTO.Wrapper;
using Syteto.API.EdgeController.V1;
using Syteto.AgentController.Business.Services.TokenService.Interfaces;
using Grpc.Core;
using Microsoft.Extensions.Logging;

namespace Syteto.AgentController.Business.Services.Clients;

public class EdgeCommanderClientWrapper : IEdgeCommanderClientWrapper
{
    private readonly ILogger<EdgeCommanderClientWrapper> _logger;
    private readonly ITokenService _tokenService;
    private readonly EdgeCommander.EdgeCommanderClient _client;
    private readonly AgentControllerCommander.AgentControllerCommanderClient _agentControllerEdgeClient;

    public EdgeCommanderClientWrapper(
        EdgeCommander.EdgeCommanderClient client,
        AgentControllerCommander.AgentControllerCommanderClient agentControllerEdgeClient,
        ILogger<EdgeCommanderClientWrapper> logger,
        ITokenService tokenService)
    {
        _logger = logger;
        _tokenService = tokenService;
        _client = client;
        _agentControllerEdgeClient = agentControllerEdgeClient;
    }

    /// <summary>
    /// LoggerMessage.Define builds the logging delegate once, with event id 1, so each failed
    /// registration logs the exception without re-parsing the message template.
    /// </summary>
    private static readonly Action<ILogger, Exception?> LOGErrorWhileRegisteringAgentController = LoggerMessage.Define(LogLevel.Error, new EventId(1, "ErrorWhileRegisteringAgentController"), "Error while registering agent controller");


    public async Task<ApiResultWrapperDTO<AgentControllerRegisterDTO>> Register(AgentControllerRegisterDTO registerDto)
    {
        try
        {
            // The whole DTO, including attestation values, travels as a single JSON string in the
            // Assessment field.
            var request = new AgentControllerRegistrationRequest()
            {
                Assessment = JsonSerializer.Serialize(registerDto)
            };

            // The token is fetched inside the try, so token service failures are also caught and
            // reported as InternalServerError.
            var authenticationHeaders = await GetAuthenticationHeaders();
            var response = await _client.RegisterAgentControllerAsync(request, authenticationHeaders);

            // Only ExternalId is taken from the reply, and OK is set for any reply that arrives
            // without an exception.
            return new ApiResultWrapperDTO<AgentControllerRegisterDTO>
            {
                Result = new AgentControllerRegisterDTO
                {
                    ExternalId = response.ExternalId,
                },
                StatusCode = HttpStatusCode.OK
            };
        }
        catch (Exception ex)
        {
            LOGErrorWhileRegisteringAgentController(_logger, ex);

            return new ApiResultWrapperDTO<AgentControllerRegisterDTO>
            {
                StatusCode = HttpStatusCode.InternalServerError,
                Result = null
            };
        }
    }

    /// <summary>
    /// Sends the id and CSR, then parses the reply's PublicKey PEM text as a single certificate.
    /// </summary>
    public async Task<X509Certificate2> GetCertificate(string id, string csr)
    {
        var request = new AgentControllerCSRRequest()
        {
            AgentControllerId = id,
            Csr = csr
        };

        var authenticationHeaders = await GetAuthenticationHeaders();

        var certResponse = await _agentControllerEdgeClient.GetKerberosAttestationCertificateAsync(request, authenticationHeaders);

        // CreateFromPem reads a certificate block from the PEM text and throws if none is present.
        // The result holds no private key.
        return X509Certificate2.CreateFromPem(certResponse.PublicKey);
    }

    /// <summary>
    /// The certificate for the CSR's hostname, with its chain, from the PEM the cloud returns.
    /// </summary>
    public async Task<X509Certificate2Collection> GetAgentControllerTlsCertificate(string id, string csr)
    {
        var request = new AgentControllerTlsCertificateCsrRequest()
        {
            AgentControllerId = id,
            Csr = csr
        };

        // The authentication headers are awaited inline, so the token is fetched before the gRPC
        // call starts.
        var response = await _agentControllerEdgeClient.GetAgentControllerTlsCertificateAsync(request, await GetAuthenticationHeaders());

        var chain = new X509Certificate2Collection();
        // ImportFromPem adds every certificate block in the PEM, in its order, so the leaf and any
        // chain certificates all end up in the collection.
        chain.ImportFromPem(response.TlsCertificate);
        return chain;
    }

    /// <summary>
    /// True when the cloud answers that it persisted the certificate.
    /// </summary>
    public async Task<bool> PostTlsCertificate(string id, X509Certificate2 certificate)
    {
        // ExportCertificatePem writes only the public certificate, never a private key. The local
        // machine name is attached as host metadata.
        var request = new PostTlsCertificateRequest()
        {
            AgentControllerId = id,
            TlsCertificate = certificate.ExportCertificatePem(),
            Metadata = new PostTlsCertificateRequest.Types.HostMetadata { HostName = Environment.MachineName }
        };

        var response = await _agentControllerEdgeClient.PostTlsCertificateAsync(request, await GetAuthenticationHeaders());
        return response.Persisted;
    }

    /// <summary>
    /// No token caching happens here, so each gRPC call triggers its own GetAccessToken request;
    /// any reuse depends on the token service.
    /// </summary>
    private async Task<Metadata> GetAuthenticationHeaders()
    {
        var token = await _tokenService.GetAccessToken();
        return new Metadata
        {
            { "Authorization", $"Bearer {token.Token}" }
        };
    }
}
