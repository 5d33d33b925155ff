/*
 * Base shape of a policy directive. Only the attributed properties are written to JSON: version,
 * id, issue time, client and target workload, resource set, and the optional authorization chain
 * and code. The [JsonIgnore] collections and User travel only inside the process, holding the
 * matched workloads, trust providers, access conditions, credential providers and content-security
 * entries that went into building the directive. ProxyDirectiveDTO extends this type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.AccessCondition;
using Syteto.Common.DTO.Tenant.ContentSecurity;
using Syteto.Common.DTO.Tenant.CredentialProvider;
using Syteto.Common.DTO.Tenant.Workload.Server;
using Syteto.Common.DTO.Tenant.TrustProvider;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    public class BaseDirectiveDTO
{
   [JsonIgnore]
   public IEnumerable<PolicyClientWorkloadDTO> MatchingClientWorkloads { get; set; }
   [JsonIgnore]
   public List<TrustProviderDTO> TrustProviders { get; set; }
   [JsonIgnore]
   public List<AccessConditionDTO> AccessConditions { get; set; }
   [JsonIgnore]
   public IEnumerable<CredentialProviderDTO> CredentialProviders { get; set; }
   [JsonIgnore]
   public List<ContentSecurityDTO> ContentSecurity { get; set; }
   [JsonIgnore]
   public IEnumerable<ServerWorkloadDTO> MatchingTargetWorkloads { get; set; }
   [JsonIgnore]
   public string User { get; set; }

    [Required, JsonPropertyName("version")]
    public string Version { get; set; }

    [Required, JsonPropertyName("id")]
    public System.Guid Id { get; set; }

    [Required, JsonPropertyName("issuedAt")]
    public string IssuedAt { get; set; }

    [Required, JsonPropertyName("clientWorkload")]
    public PolicyClientWorkloadDTO ClientWorkload { get; set; }

    /// <summary>
    /// There is no JsonPropertyName here, so the JSON name of this property follows the
    /// serializer's naming policy rather than a fixed camel-case name.
    /// </summary>
    public PolicyAccessPolicyDTO AccessPolicy { get; set; }

    [Required, JsonPropertyName("targetWorkload")]
    public PolicyResultTargetWorkloadDTO TargetWorkload { get; set; }

    /// <summary>
    /// Starts as Constants.DefaultResourceSet, so a directive that never sets it still serializes a
    /// non-empty resource set id.
    /// </summary>
    [Required, JsonPropertyName("resourceSetId")]
    public System.Guid ResourceSetId { get; set; } = Constants.DefaultResourceSet;

    [JsonPropertyName("authorizationChain")]
    public List<string> AuthChain { get; set; }

    [JsonPropertyName("authorizationCode")]
    public string AuthCode { get; set; }
  }
}
