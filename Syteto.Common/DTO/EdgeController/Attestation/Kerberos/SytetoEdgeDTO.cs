/*
 * Groups a Kerberos assessment and a network identity into one JSON object under the keys
 * "kerberos" and "netIdentity".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Attestation.Kerberos;

public class SytetoEdgeDTO
{
    [JsonPropertyName("kerberos")]
    public KerberosAssessmentDTO Kerberos { get; set; }

    [JsonPropertyName("netIdentity")]
    public NetIdentityDTO NetIdentity { get; set; }
}
