using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.EdgeController.Policy.Response.Functions;

namespace Syteto.Common.DTO.EdgeController.Policy.Response
{
    /// <summary>
    /// Proxy-specific directive. It adds an expiration time, optional agent collection settings, an
    /// error, proxy settings and a list of edge functions to the base directive fields.
    /// </summary>
    public class ProxyDirectiveDTO : BaseDirectiveDTO
    {
        [Required, JsonPropertyName("expirationTime")]
        public string ExpirationTime { get; set; }

        /// <summary>
        /// Omitted when null; Error, Proxy and EdgeFunctions have no such condition, so they
        /// serialize as JSON null when unset.
        /// </summary>
        [JsonPropertyName("agent"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public AgentCollectDTO Agent { get; set; }

        [JsonPropertyName("error")]
        public ErrorDTO Error { get; set; }

        [JsonPropertyName("proxy")]
        public ProxyDTO Proxy { get; set; }

        [JsonPropertyName("edgeFunctions")]
        public List<EdgeFunctionDTO> EdgeFunctions { get; set; }
  }
}
