// Part of the Syteto cloud stand-in: the tokens it issued and the agent controllers it registered.
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace Syteto.Stubs.Cloud;

public class Registry
{
    public static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(1);

    private readonly string _deviceCode;
    private readonly string _agentControllerId;
    private readonly ConcurrentDictionary<string, DateTime> _tokens = new();
    private readonly ConcurrentDictionary<string, bool> _registeredIds = new();

    public ConcurrentDictionary<string, string> PostedCertificates { get; } = new();
    public ConcurrentQueue<string> ReceivedAssessments { get; } = new();

    public Registry(string deviceCode, string agentControllerId)
    {
        _deviceCode = deviceCode;
        _agentControllerId = agentControllerId;
    }

    public (string Token, DateTime ExpiresAt) IssueToken()
    {
        var token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        var expiresAt = DateTime.UtcNow + TokenLifetime;
        _tokens[token] = expiresAt;
        return (token, expiresAt);
    }

    public bool IsValidToken(string authorizationHeader) =>
        authorizationHeader != null && authorizationHeader.StartsWith("Bearer ", StringComparison.Ordinal) &&
        _tokens.TryGetValue(authorizationHeader["Bearer ".Length..], out var expiresAt) && expiresAt > DateTime.UtcNow;

    public bool TryRegisterDeviceCode(string deviceCode, out string externalId) =>
        TryRegister(!string.IsNullOrEmpty(_deviceCode) && deviceCode == _deviceCode, out externalId);

    public bool TryRegisterAgentController(string agentControllerId, out string externalId) =>
        TryRegister(!string.IsNullOrEmpty(_agentControllerId) && agentControllerId == _agentControllerId, out externalId);

    /// <summary>
    /// The configured agent controller id and the ids given at registration.
    /// </summary>
    public bool IsKnownAgentController(string id) => id == _agentControllerId || (id != null && _registeredIds.ContainsKey(id));

    private bool TryRegister(bool accepted, out string externalId)
    {
        externalId = accepted ? Guid.NewGuid().ToString() : null;
        if (accepted)
        {
            _registeredIds[externalId] = true;
        }

        return accepted;
    }
}
