/*
 * Describes an X509-SVID certificate credential provider. The constructor sets Type to "x509svid"
 * to match the base discriminator, and annotations bound the subject and SPIFFE ID lengths, the
 * key usage and the certificate lifetime.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeX509SvidDTO : CredentialProviderV2DTO
{
    [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid subject type")]
    [SwaggerSchema("Subject type, Accepted values: 'literal', 'dynamic'")]
    public string SubjectType { get; set; } = "literal";

    [AllowedValues(["literal", "dynamic"], ErrorMessage = "Invalid SpiffeId type")]
    [SwaggerSchema("SpiffeId type, Accepted values: 'literal', 'dynamic'")]
    public string SpiffeIdType { get; set; } = "literal";

    /// <summary>
    /// Initialized to the only accepted value, so it passes unless a client supplies something
    /// else.
    /// </summary>
    [Required]
    [AllowedValues(["digitalSignature"], ErrorMessage = "Invalid KeyUsage type")]
    [SwaggerSchema("KeyUsage. Accepted values: 'digitalSignature'")]
    public string? KeyUsage { get; set; } = "digitalSignature";

    public CPTypeX509SvidDTO()
    {
        Type = "x509svid";
    }

    [SwaggerSchema("Subject of the X509-SVID")]
    [StringValidation(RegExpression.StringOrUri)]
    [MaxLength(64, ErrorMessage = "Maximum {1} characters allowed for Subject")]
    public string? Subject { get; set; }

    [Required]
    [SwaggerSchema("Spiffe ID of the X509-SVID")]
    [MaxLength(2048, ErrorMessage = "Maximum {1} characters allowed for SpiffeId")]
    public string? SpiffeId { get; set; }

    [Required]
    [Range(900, (60 * 24 * 60 * 1440), ErrorMessage = "Lifetime must be between 15 minutes and 1440 days")]
    [SwaggerSchema("Lifetime of the X509-SVID in minutes")]
    public int LifetimeTimeSpanSeconds { get; set; }

    [SwaggerSchema("Whether to include id-kp-serverAuth in Extended Key Usage")]
    public bool IdkpServerAuth { get; set; }

    [SwaggerSchema("Whether to include id-kp-clientAuth in Extended Key Usage")]
    public bool IdkpClientAuth { get; set; }

    /// <summary>
    /// A nullable Guid with no validation attribute.
    /// </summary>
    [SwaggerSchema("External ID of the Standalone Certificate Authority")]
    public Guid? StandaloneCertificateAuthority { get; set; }
}
