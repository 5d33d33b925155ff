/*
 * Expanded form of an access policy in which each related entity is embedded as its full DTO
 * instead of the Guid references PolicyDTO uses. Workloads use the client- and server-specific
 * external types. Priority is JsonIgnore'd, so it never appears in the JSON.
 */
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.AccessCondition;
using Syteto.Common.DTO.Tenant.ContentSecurity;
using Syteto.Common.DTO.Tenant.CredentialProvider;
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.Workload.Client;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy;

[SwaggerSchema("Individual Access Policy")]
[SwaggerTag("Access Policy")]
public class PolicyExternalDTO : AccessEntityDTO
{
    /// <summary>
    /// Uses the client-specific external workload type, where PolicyDTO's detail fields use the
    /// shared WorkloadExternalDTO.
    /// </summary>
    [SwaggerSchema("Details of the Client Workload associated with this Access Policy")]
    public ClientWorkloadExternalDTO? ClientWorkload { get; set; }

    [SwaggerSchema("Details of the Trust Providers associated with this Access Policy")]
    public List<TrustProviderDTO>? TrustProviders { get; set; }

    [SwaggerSchema("Details of the Access Conditions associated with this Access Policy")]
    public List<AccessConditionDTO>? AccessConditions { get; set; }

    [SwaggerSchema("Details of the Content Security associated with this Access Policy")]
    public List<ContentSecurityDTO>? ContentSecurity { get; set; }

    /// <summary>
    /// A single provider rather than a list, so this form carries at most one credential provider
    /// per policy.
    /// </summary>
    [SwaggerSchema("Credential Provider associated with this Access Policy")]
    public CredentialProviderDTO? CredentialProvider { get; set; }

    [SwaggerSchema("Details of the Server Workload associated with this Access Policy")]
    public ServerWorkloadExternalDTO? ServerWorkload { get; set; }

    [SwaggerSchema("Policy Notes for this Access Policy")]
    public List<PolicyNoteDTO>? PolicyNotes { get; set; }

    /// <summary>
    /// Not read from or written to JSON, so it keeps its default of 0 unless code sets it.
    /// </summary>
    [JsonIgnore]
    public int Priority { get; set; }
}
