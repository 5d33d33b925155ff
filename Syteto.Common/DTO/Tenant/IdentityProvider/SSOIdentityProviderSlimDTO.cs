/*
 * Describes a remote SAML identity provider whose metadata comes either from an HTTPS URL or from
 * inline XML, which may be Base64-encoded. Validate requires exactly one of the two, and Metadata
 * returns whichever one applies, decoding the XML when it can.
 */
using Syteto.Common.DTO.Tenant.IdentityProvider;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerTag("SSO Identity Provider")]
[SwaggerSchema("Individual SSO Identity Provider")]
public class SSOIdentityProviderSlimDTO : EntityDTO, IValidatableObject
{
    [SwaggerSchema("SAML Entity ID of the remote SSO Identity Provider")]
    public virtual string EntityId { get; set; }
    
    [SwaggerSchema("Metadata URL of the remote SSO Identity Provider")]
    [NotInternalSubnet(true)]
    [RegularExpression("https://.*", MatchTimeoutInMilliseconds = 100)]
    public string? MetadataUrl { get; set; }
    
    [SwaggerSchema("Metadata XML content of the remote SSO Identity Provider")]
    public string? MetadataXml { get; set; }
    
    
    [JsonIgnore]
    public bool UseXml => string.IsNullOrEmpty(MetadataUrl) && !string.IsNullOrEmpty(MetadataXml);
    
    [JsonIgnore]
    public string? Metadata
    {
        get
        {
            if (!UseXml)
                return MetadataUrl;
            
            // The buffer is sized to the Base64 text length, which is larger than the decoded
            // size, so the leftover zero bytes are stripped after decoding; text that is not valid
            // Base64 is returned unchanged.
            Span<byte> data = new Span<byte>(new byte[MetadataXml!.Length]);
            if (Convert.TryFromBase64String(MetadataXml, data, out _))
            {
                return Encoding.UTF8.GetString(data).Replace("\0", "");
            }
            return MetadataXml;
        }
    }

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        var results = new List<ValidationResult>();
        // This counts the empty values, not the filled ones, so a count of 1 means exactly one
        // field was supplied.
        var notEmptyCount = new string?[] { MetadataUrl, MetadataXml }.Count(string.IsNullOrEmpty);
        if (notEmptyCount != 1)
        {
            results.Add(new ValidationResult("You should provide either Metadata URL or Metadata XML"));
        }
        return results;
    }

    
}
