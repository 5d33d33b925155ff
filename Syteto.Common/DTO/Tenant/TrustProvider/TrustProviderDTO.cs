/*
 * Carries a trust provider's settings and derives three things from whichever fields are filled
 * in: the OIDC URL list, the SAML metadata text and the attestation method. The derived properties
 * and Result are marked JsonIgnore, so they are left out of JSON in both directions. Validate
 * covers rules that attributes cannot express: Provider must parse to a defined TrustProviderTypes
 * member, and a Samlv2Response provider must have exactly one metadata source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

[SwaggerSchema("Individual Trust Provider")]
[SwaggerTag("Trust Provider")]
public class TrustProviderDTO : AccessEntityDTO, IValidatableObject
{
    [SwaggerSchema("Trust Provider Id")]
    public int Id { get; set; }
    
    [Required]
    [SwaggerSchema(
        "Trust Provider Type. Valid values: AWSMetadataService, KubernetesServiceAccount, AzureKubernetesService, AmazonElasticKubernetesService, GoogleKubernetesEngine, AzureMetadataService, GcpIdentityToken, Kerberos, GitHubIdentityToken, TerraformIdentityToken, GitLabIdentityToken, AWSRole, OidcIdToken, CertificateSignedAttestation, Samlv2Response, UserIdentityProvider, AWSAlbJwt, GcpIapJwt.")]
    public string Provider { get; set; }

    [SwaggerSchema("Trust Provider Match Rules")]
    [TrustProviderMatchRuleValidation]
    public List<TrustProviderMatchRuleDTO> MatchRules { get; set; }
    
    [SwaggerSchema("Trust Provider Certificate or Public Key for cryptographic attestation")]
    public string Certificate { get; set; }

    [SwaggerSchema("Jwks Content for cryptographic attestation")]
    public string Jwks { get; set; }
    
    public PublicKeyValidationDTO PublicKeyValidation { get; set; }

    [SwaggerSchema("OIDC URL to use for retrieving JWKS Public Keys")]
    public string OidcUrl { get; set; }
    
    [SwaggerSchema("OIDC URLs to use for retrieving JWKS Public Keys")]
    public List<string> OidcUrls { get; set; }
    
    [SwaggerSchema("PEM Input Type")]
    public string PemType { get; set; }
    
    [SwaggerSchema("Access Policies associated with this Trust Provider")]
    public int AccessPolicyCount { get; set; }

    [SwaggerSchema("Agent Controllers associated with this Trust Provider")]
    public int AgentControllersCount { get; set; }

    [SwaggerSchema("Agent Controller IDs associated with this Trust Provider")]
    public List<Guid> AgentControllerIds { get; set; }

    public bool IsSytetoTenantOidcToken { get; set; }

    /// <summary>
    /// If OidcUrls has at least one entry, it replaces OidcUrl entirely, even when every entry is
    /// blank. The single OidcUrl is used only when the list is null or empty. Blank entries are
    /// dropped in both cases, so the result can be empty.
    /// </summary>
    [JsonIgnore]
    public IEnumerable<string> AllOidcUrls => OidcUrls?.Count > 0
        ? OidcUrls.Where(x => !string.IsNullOrEmpty(x))
        : new List<string> { OidcUrl }.Where(x => !string.IsNullOrEmpty(x));

    [SwaggerSchema("Metadata URL of the remote SSO Identity Provider")]
    [NotInternalSubnet(isURL: true)]
    [RegularExpression(@"https://.*", MatchTimeoutInMilliseconds = 100)]
    public string MetadataUrl { get; set; }
    
    [SwaggerSchema("Metadata XML content of the remote SSO Identity Provider")]
    public string MetadataXml { get; set; }
    
    /// <summary>
    /// True only when the URL is empty and the XML is not, so a filled URL takes precedence.
    /// </summary>
    [JsonIgnore]
    public bool UseXml => string.IsNullOrEmpty(MetadataUrl) && !string.IsNullOrEmpty(MetadataXml);
    
    [JsonIgnore]
    public string Metadata
    {
        get
        {
            if (UseXml)
            {
                // The buffer gets one byte per input character, which is more than Base64 decoding
                // yields. Four Base64 characters decode to at most three bytes, so the unused tail
                // stays zero and becomes \0 characters that Replace strips. Text that is not valid
                // Base64 is returned unchanged as raw XML.
                Span<byte> buffer = new(new byte[MetadataXml.Length]);
                if (Convert.TryFromBase64String(MetadataXml, buffer, out _))
                    return Encoding.UTF8.GetString(buffer).Replace("\0", "");
                return MetadataXml;
            }
            return MetadataUrl;
        }
    }
    
    [JsonIgnore]
    public string Result { get; set; }
    
    [JsonIgnore]
    public TrustProviderAttestationMethod AttestationMethod
    {
        get
        {
            // The first match wins. A provider with both Certificate and Jwks reports PublicKey,
            // and any OIDC URL outranks all key material.
            if (AllOidcUrls.Any())
                return TrustProviderAttestationMethod.OidcDiscovery;
            if (!string.IsNullOrEmpty(Certificate))
                return TrustProviderAttestationMethod.PublicKey;
            if (!string.IsNullOrEmpty(Jwks))
                return TrustProviderAttestationMethod.JWKS;
            if (IsSytetoTenantOidcToken)
                return TrustProviderAttestationMethod.SytetoTenantOidcToken;
            return TrustProviderAttestationMethod.None;
        }
    }

    /// <summary>
    /// Returns an empty list when Provider is blank, leaving that case to the Required attribute.
    /// Otherwise it reports an unknown type or, for Samlv2Response, a wrong number of metadata
    /// sources.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        var result = new List<ValidationResult>();

        // Validate Provider
        if (!string.IsNullOrWhiteSpace(Provider))
        {
            // TryParse ignores case here and also accepts numeric strings such as "999" that name
            // no member. That is why IsDefined is checked as well.
            var isEnum = Enum.TryParse<TrustProviderTypes>(Provider, true, out var type);
            if (!isEnum || !Enum.IsDefined(type))
            {
                result.Add(new ValidationResult($"'{Provider}' is not a valid trust provider type. Valid types are: {string.Join(", ", Enum.GetNames<TrustProviderTypes>())}"));
            } 
            else
            {
                var isSamlProvider = type == TrustProviderTypes.Samlv2Response;
                if (isSamlProvider)
                {
                    // Exactly one field may be empty: both filled gives 0, neither gives 2, and
                    // both cases are rejected.
                    var nrOfEmptyMetadata = new[] {MetadataUrl, MetadataXml}.Count(string.IsNullOrEmpty);
                    if (nrOfEmptyMetadata != 1)
                    {
                        result.Add(new ValidationResult($"You should provide either Metadata URL or Metadata XML"));
                    }
                }
            }
        }

        return result;
    }
}
