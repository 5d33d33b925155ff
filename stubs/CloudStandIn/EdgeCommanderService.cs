// Part of the Syteto cloud stand-in: EdgeCommander.RegisterAgentController, the assessment
// registration.
using System.Text.Json.Nodes;
using Grpc.Core;

namespace Syteto.Stubs.Cloud;

public class EdgeCommanderService : Syteto.EdgeCommander.EdgeCommanderBase
{
    private readonly Registry _registry;
    private readonly ILogger<EdgeCommanderService> _logger;

    public EdgeCommanderService(Registry registry, ILogger<EdgeCommanderService> logger)
    {
        _registry = registry;
        _logger = logger;
    }

    public override Task<Syteto.AgentControllerRegistrationResponse> RegisterAgentController(Syteto.AgentControllerRegistrationRequest request, ServerCallContext context)
    {
        if (!_registry.IsValidToken(context.RequestHeaders.GetValue("authorization")))
        {
            throw new RpcException(new Status(StatusCode.Unauthenticated, "Missing or invalid bearer token"));
        }

        _registry.ReceivedAssessments.Enqueue(request.Assessment);
        var id = JsonNode.Parse(request.Assessment)?["assessment"]?["agentController"]?["id"]?.GetValue<string>();
        if (!_registry.TryRegisterAgentController(id, out var externalId))
        {
            _logger.LogWarning("Refused assessment registration of agent controller {AgentControllerId}", id);
            throw new RpcException(new Status(StatusCode.PermissionDenied, $"Unknown agent controller {id}"));
        }

        _logger.LogInformation("Registered agent controller {ExternalId} by assessment: {Assessment}", externalId, request.Assessment);
        return Task.FromResult(new Syteto.AgentControllerRegistrationResponse { ExternalId = externalId });
    }
}
