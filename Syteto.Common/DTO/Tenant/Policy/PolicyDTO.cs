/*
 * Access policy in its reference form. Related workloads, providers, conditions and content
 * security are given as Guids, with optional expanded workload details and notes alongside.
 * Priority is hidden from JSON by JsonIgnore, so it moves only inside the application.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.DTO.Tenant.AccessCondition;
using Syteto.Common.DTO.Tenant.CredentialProvider;
using Syteto.Common.DTO.Tenant.TrustProvider;
using Syteto.Common.DTO.Tenant.Workload;
using Syteto.Common.DTO.Tenant.Workload.Client;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy;

[SwaggerSchema("Individual Access Policy")]
[SwaggerTag("Access Policy")]
public class PolicyDTO : AccessEntityDTO
{
    [SwaggerSchema("Scenario which this Access Policy Originated from")]
    public Guid? Scenario { get; set; }
    [SwaggerSchema("Credential Provider associated with this Access Policy")]
    public Guid? CredentialProvider { get; set; }
    [SwaggerSchema("Trust Providers associated with this Access Policy")]
    public List<Guid>? TrustProviders { get; set; }
    [SwaggerSchema("Access Conditions associated with this Access Policy")]
    public List<Guid>? AccessConditions { get; set; }
    [SwaggerSchema("Content Security associated with this Access Policy")]
    public List<Guid>? ContentSecurity { get; set; }

    /// <summary>
    /// Unlike the optional provider and condition references above, the two workload ids carry
    /// [Required]. Because Guid is a value type, an omitted id deserializes to Guid.Empty.
    /// </summary>
    [Required]
    [SwaggerSchema("Client Workload associated with this Access Policy")]
    public Guid ClientWorkload { get; set; }

    [Required]
    [SwaggerSchema("Server Workload associated with this Access Policy")]
    public Guid ServerWorkload { get; set; }

    /// <summary>
    /// Excluded from both reading and writing JSON, so a client can neither set nor see it. It
    /// stays 0 unless code assigns it.
    /// </summary>
    [JsonIgnore]
    public int Priority { get; set; }

    /// <summary>
    /// Holds the expanded record for the ClientWorkload id above. Nothing in this class keeps the
    /// id and the details in step, and the same holds for the server pair below.
    /// </summary>
    [SwaggerSchema("Details of the Client Workload associated with this Access Policy")]
    public WorkloadExternalDTO? ClientWorkloadDetails { get; set; }

    [SwaggerSchema("Details of the Server Workload associated with this Access Policy")]
    public WorkloadExternalDTO? ServerWorkloadDetails { get; set; }

    [SwaggerSchema("Policy Notes for this Access Policy")]
    public List<PolicyNoteDTO>? PolicyNotes { get; set; }
}
