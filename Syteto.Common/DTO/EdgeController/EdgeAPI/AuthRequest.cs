/*
 * Body of the authentication request that starts an Edge API session: a Trust Provider ID plus the
 * client workload's identity and attestation details. Both properties are [Required], so a body
 * missing either one fails model validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema(@"Identity and attestation information for Client Workload authentication. 
This request initiates a session with the Syteto Edge API by providing proof of 
workload identity via a configured Trust Provider.", Title = "AuthRequest")]
public class AuthRequest
{
    /// <summary>
    /// Nothing here checks the ARN format shown in the schema text. [Required] rejects only null
    /// and empty strings, so any other string passes at this layer.
    /// </summary>
    [SwaggerSchema(@"The Syteto ARN of the Trust Provider configured to attest this workload.
Format: 'syteto:{stack}:{tenant}:identity:{type}:{uuid}'
Where to find it:
In the Syteto Admin UI, navigate to 'Trust Providers', select your provider, 
and copy the value from the 'ID' field.")]
    [Required]
    [JsonPropertyName("clientId")]
    public string ClientId { get; set; }

    [SwaggerSchema("Client Workload identifiers for authentication")]
    [Required]
    [JsonPropertyName("client")]
    public ClientWorkloadDetails Client { get; set; }
}
