/*
 * JSON payload carrying an instance identity document, its signature and STS GetCallerIdentity
 * request data. The non-nullable properties default to null! and are not checked here.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Agent.Assesment;

public class AwsRoleSignatureDto
{
    [JsonPropertyName("instanceIdentityDocument")]
    public string InstanceIdentityDocument { get; set; } = null!;

    [JsonPropertyName("instanceIdentityDocumentSignature")]
    public string InstanceIdentityDocumentSignature { get; set; } = null!;

    [JsonPropertyName("stsGetCallerIdentity")]
    public StsGetCallerIdentityDTO StsGetCallerIdentityJSon { get; set; } = null!;
}
