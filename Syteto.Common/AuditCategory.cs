/*
 * Audit categories with explicit values. Unknown is 0, and the value 14 is skipped, so a stored 14
 * matches no member and Enum.IsDefined rejects it.
 */
namespace Syteto.Common;

public enum AuditCategory
{
    Unknown = 0,
    Tenant = 1,
    Users = 2,
    Authentication = 3,
    Workloads = 4,
    AccessPolicies = 5,
    Agents = 6,
    CredentialProvider = 7,
    TrustProvider = 8,
    AgentControllers = 9,
    LogStreams = 10,
    Integrations = 11,
    AccessConditions = 12,
    Roles = 13,
    IdentityProviders = 15,
    ResourceSets = 16,
    Analysis = 17,
    Routing = 18,
    SignOnPolicies = 19,
    PkiSettings = 20,
    StandaloneCertificateAuthorities = 21,
    CredentialProviderIntegrations = 22,
    DiscoveryIntegration = 23,
    GlobalPolicyCompliance = 24,
    ContentSecurity = 25
}
