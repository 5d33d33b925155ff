/*
 * Patch request for one trust provider. It carries the provider type as a string, match rules,
 * OIDC URLs, key material in several forms (PEM, certificate, JWKS, symmetric key) and SSO
 * metadata as a URL or XML. Validation attributes cover the rule list, the symmetric key encoding
 * and the metadata URL.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

[SwaggerTag("Trust Provider", null!)]
[SwaggerSchema("Patch request for an individual Trust Provider")]
public class TrustProviderPatchDTO : EntityPatchDTO
{
    /// <summary>
    /// Provider is an unvalidated string in this class, and the valid names appear only in the
    /// Swagger text.
    /// </summary>
    [SwaggerSchema("Trust Provider Type. Valid values: " +
        "AWSMetadataService, KubernetesServiceAccount, AzureKubernetesService, AmazonElasticKubernetesService, GoogleKubernetesEngine, " +
        "AzureMetadataService, GcpIdentityToken, Kerberos, GitHubIdentityToken, TerraformIdentityToken, GitLabIdentityToken, " +
        "AWSRole, OidcIdToken, CertificateSignedAttestation, Samlv2Response, UserIdentityProvider, AWSAlbJwt, GcpIapJwt.")]
    public string Provider { get; set; } = null!;

    /// <summary>
    /// The whole list, when present, is checked by TrustProviderMatchRuleValidation. A null list
    /// skips any per-rule annotations inside it.
    /// </summary>
    [SwaggerSchema("Trust Provider Match Rules")]
    [TrustProviderMatchRuleValidation]
    public List<TrustProviderMatchRuleDTO>? MatchRules { get; set; }

    /// <summary>
    /// Both a single OIDC URL and a list of URLs can be sent.
    /// </summary>
    [SwaggerSchema("OIDC URL to use for retrieving JWKS Public Keys")]
    public string? OidcUrl { get; set; }

    [SwaggerSchema("OIDC URLs to use for retrieving JWKS Public Keys")]
    public List<string>? OidcUrls { get; set; }

    [SwaggerSchema("PEM Input Type")]
    public string? PemType { get; set; } = null!;

    [SwaggerSchema("Trust Provider Certificate or Public Key for cryptographic attestation")]
    public string? Certificate { get; set; }

    [SwaggerSchema("Jwks Content for cryptographic attestation")]
    public string? Jwks { get; set; }

    /// <summary>
    /// Base64Validation checks the key's encoding when a key is present.
    /// </summary>
    [Base64Validation]
    [SwaggerSchema("Symmetric Key")]
    public string? SymmetricKey { get; set; }

    public PublicKeyValidationDTO PublicKeyValidation { get; set; } = null!;

    [SwaggerSchema("Metadata URL of the remote SSO Identity Provider")]
    [NotInternalSubnet(true)]
    [RegularExpression("https://.*", MatchTimeoutInMilliseconds = 100)]
    public string? MetadataUrl { get; set; }

    [SwaggerSchema("Metadata XML content of the remote SSO Identity Provider")]
    public string? MetadataXml { get; set; }
}
