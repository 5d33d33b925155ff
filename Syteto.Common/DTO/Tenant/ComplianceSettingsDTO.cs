/*
 * Holds four governance settings, each an EntityPresenceRequirement, which System.Text.Json reads
 * and writes under the snake_case keys set by the attributes.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant
{
    public class ComplianceSettingsDTO
    {
        /// <summary>
        /// Payloads match on these JSON keys rather than on the property names, so renaming a key
        /// changes the wire format.
        /// </summary>
        [JsonPropertyName("ap_tp_governance")]
        public EntityPresenceRequirement AccessPolicyTrustProviderGovernance { get; set; }

        [JsonPropertyName("ap_ac_governance")]
        public EntityPresenceRequirement AccessPolicyAccessConditionGovernance { get; set; }

        [JsonPropertyName("edge_tp_governance")]
        public EntityPresenceRequirement EdgeTrustProviderGovernance { get; set; }

        [JsonPropertyName("edge_tls_hostname_governance")]
        public EntityPresenceRequirement EdgeTlsHostnameGovernance { get; set; }
    }
}
