/*
 * Describes the body of a credentials request: the client workload that is asking, the target
 * server, optional filters for choosing among several credential providers, an optional CSR and
 * the credential type. Client, Server and CredentialType carry [Required], so a body without a
 * client or server object fails model validation. CertSigningRequest is also checked by
 * Base64Validation whenever it is present.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.EdgeController.EdgeAPI;

[SwaggerSchema("Request payload for retrieving credentials for a Client Workload", Title = "CredentialsRequest")]
public class ApiCredentialsRequest
{
    [SwaggerSchema(
        "Identity and attestation details for the client workload requesting credentials.\n" +
        "Populate this object with the same workload identity context used for /edge/v1/auth,\n" +
        "including any platform-specific attestation fields required for that workload type (for\n" +
        "example, Kubernetes service account token, OIDC identity token, or cloud instance attestation data).\n" +
        "These fields are evaluated as part of access policy matching for the credentials request.")]
    [Required]
    [JsonPropertyName("client")]
    public ClientWorkloadDetails Client { get; set; }

    [SwaggerSchema("Target resource details for which the credential is being requested")]
    [Required]
    [JsonPropertyName("server")]
    public ServerWorkloadDetails Server { get; set; }

    /// <summary>
    /// This is optional, so leaving it out of the body leaves the property null rather than an
    /// object of empty strings.
    /// </summary>
    [SwaggerSchema("Filter values to be used if your access policy is configured with multiple credential providers")]
    [JsonPropertyName("connectionMetadata")]
    public ConnectionMetadata ConnectionMetadata { get; set; }

    /// <summary>
    /// There is no [Required] here, so requests for other credential types can leave this null.
    /// </summary>
    [SwaggerSchema(
        "The full PKCS#10 PEM-encoded Certificate Signing Request (CSR), with header and footer, encoded in base-64 format.\n" +
        "Syteto requires this field for workloads using an X.509-SVID Certificate Credential Provider.")]
    [JsonPropertyName("certSigningRequest")]
    [Base64Validation]
    public string CertSigningRequest { get; set; }

    /// <summary>
    /// If the key is absent, the value stays OAuthToken. JsonStringEnumConverter accepts the enum
    /// member name as a string, for example "OAuthToken", as well as its number.
    /// </summary>
    [SwaggerSchema("Type of credential being requested from your configured Credential Provider")]
    [Required]
    [JsonPropertyName("credentialType")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public CredentialProviderTypes CredentialType { get; set; } = CredentialProviderTypes.OAuthToken;
}
