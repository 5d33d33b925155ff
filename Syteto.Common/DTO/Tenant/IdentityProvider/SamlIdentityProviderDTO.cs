/*
 * Describes a SAML provider whose metadata comes from exactly one source: an HTTPS URL or inline
 * XML. Validate enforces that one-of rule. Metadata returns whichever source is in use and decodes
 * the XML when it is valid Base64.
 */
using Syteto.Common.Validation;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Swashbuckle.AspNetCore.Annotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.IdentityProvider;

[SwaggerTag("SSO Identity Provider")]
[SwaggerSchema("Individual SSO Identity Provider")]
public class SamlIdentityProviderDTO : SSOIdentityProviderDTO
{ 
    [SwaggerSchema("SAML Entity ID of the remote SSO Identity Provider")]
    public virtual string EntityId { get; set; }

    [SwaggerSchema("Metadata URL of the remote SSO Identity Provider")]
    [RegularExpression("https://.*", MatchTimeoutInMilliseconds = 100)]
    [NotInternalSubnet(true)]
    public string MetadataUrl { get; set; }

    [SwaggerSchema("Metadata XML content of the remote SSO Identity Provider")]
    public string MetadataXml { get; set; }

    public string ServiceProviderEntityId { get; set; }

    public string ServiceProviderSsoUrl { get; set; }

    [JsonIgnore]
    public bool UseXml => string.IsNullOrEmpty(MetadataUrl) && !string.IsNullOrEmpty(MetadataXml);

    [JsonIgnore]
    public string Metadata
    {
        get
        {

            if (UseXml)
            {
                // The string length is never below the decoded byte count, so the buffer always
                // fits, and any unused trailing bytes stay zero.
                Span<byte> buffer = new Span<byte>(new byte[MetadataXml.Length]);
                if (Convert.TryFromBase64String(MetadataXml, buffer, out _))
                {
                    // Strips those trailing zeros. For example, 12 Base64 characters decode to 9
                    // bytes, which leaves 3 zero bytes that would otherwise decode as NUL
                    // characters.
                    return Encoding.UTF8.GetString(buffer).Replace("\0", "");
                }
                // Not valid Base64, so the value is returned as raw XML.
                return MetadataXml;
            }

            return MetadataUrl;
        }
    }

    public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        var result = new List<ValidationResult>();

        // Anything other than exactly one empty value means both sources or neither were given.
        if (new[] {
            MetadataUrl,
            MetadataXml
        }.Count(string.IsNullOrEmpty) != 1)
        {
            result.Add(new ValidationResult("You should provide either Metadata URL or Metadata XML"));
        }

        return result;
    }
}
