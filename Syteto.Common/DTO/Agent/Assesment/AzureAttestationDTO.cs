/*
 * Azure attestation JSON shapes. AzureAttestationDTO reads the document only from
 * attestedDocument. The second class also accepts the older attested_document name, so either
 * spelling fills AzureAttestedDocument.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Agent.Assesment;

[SwaggerSchema(Description = "Azure-specific attestation data for Client Workload identification")]
public class AzureAttestationDTO
{
    [SwaggerSchema("Azure Instance Metadata Service (IMDS) Attested Data document.")]
    [JsonPropertyName("attestedDocument")]
    public AzureAttestedDocumentDTO? AzureAttestedDocument { get; set; }
}

public class ObseleteAzureAttestationDTO
{
    [JsonPropertyName("attestedDocument")] public AzureAttestedDocumentDTO? AzureAttestedDocument { get; set; }

    /// <summary>
    /// Both accessors delegate to AzureAttestedDocument. If both names appear in one JSON object,
    /// the one read last wins, and serializing writes the same document under both names.
    /// </summary>
    [JsonPropertyName("attested_document")]
    [Obsolete($"{nameof(AzureAttested_Document)} is deprecated, please use {nameof(AzureAttestedDocument)} instead.")]
    public AzureAttestedDocumentDTO? AzureAttested_Document
    {
        get => AzureAttestedDocument;
        set => AzureAttestedDocument = value;
    }
}

[SwaggerSchema(Description = "Azure Instance Metadata Service (IMDS) Attested Data document.")]
public class AzureAttestedDocumentDTO
{
    [SwaggerSchema("The encoding format of the Azure IMDS document (e.g., pkcs7).")]
    [JsonPropertyName("encoding")]
    public string? Encoding { get; set; }

    [SwaggerSchema(
        "The Base64-encoded signature (PKCS#7 container) returned by the Azure IMDS /metadata/attested/document endpoint in its signature property.")]
    [JsonPropertyName("signature")]
    public string? Signature { get; set; }

    [SwaggerSchema(
        "A cryptographic nonce generated independently by the Edge API client, passed to the Azure IMDS endpoint, and forwarded to Syteto for replay protection.")]
    [JsonPropertyName("nonce")]
    public string? Nonce { get; set; }
}
