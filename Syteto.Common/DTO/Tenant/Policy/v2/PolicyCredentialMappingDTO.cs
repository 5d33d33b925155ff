/*
 * Links one credential provider to an access policy and says through which channel the credential
 * is applied. MappingType decides which of the optional string fields RequiredWhen ties to it,
 * while the length and pattern checks apply to every field. The matching fields are AccessKeyId,
 * AccountName, the header pair or the body field pair.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy.v2;

[SwaggerSchema("Access Policy Credential Mappings")]
[SwaggerTag("Credential Mappings")]
public class PolicyCredentialMappingDTO
{
     [SwaggerSchema("CredentialProviderId")]
    [Required]
    public Guid CredentialProviderId { get; set; }
    [SwaggerSchema("Mapping Type")]
    [Required]
    public PolicyCredentialProviderMappingTypes MappingType { get; set; }
    [SwaggerSchema("AWS Access Key Id")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for AWS Access Key Id")]
    [RegularExpression(@"^[A-Z0-9]*$", ErrorMessage = "AccessKeyId should only contain uppercase letters and numbers.")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.AccessKeyId) }, PropertyName = nameof(MappingType))]
    public string? AccessKeyId { get; set; }
    [SwaggerSchema("Snowflake Username")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for Snowflake Username")]
    [RegularExpression(@"^[\p{L}a-zA-Z0-9][\p{L}a-zA-Z0-9._-]*$", ErrorMessage = "May contain alpha-numeric, hyphen, period, and underscore characters and must begin with an alpha-numeric character")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.AccountName) }, PropertyName = nameof(MappingType))]
    public string? AccountName { get; set; }
    [SwaggerSchema("Header Name")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for Header Name")]
    [RegularExpression(@"^[\p{L}a-zA-Z0-9][\p{L}a-zA-Z0-9._-]*$", ErrorMessage = "May contain alpha-numeric, hyphen, period, and underscore characters and must begin with an alpha-numeric character")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.HttpHeader) }, PropertyName = nameof(MappingType))]
    public string? HeaderName { get; set; }
    [SwaggerSchema("Header Value")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for Header Value")]
    [RegularExpression(@"^[\p{L}a-zA-Z0-9][\p{L}a-zA-Z0-9._-]*$", ErrorMessage = "May contain alpha-numeric, hyphen, period, and underscore characters and must begin with an alpha-numeric character")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.HttpHeader) }, PropertyName = nameof(MappingType))]
    public string? HeaderValue { get; set; }
    [SwaggerSchema("HttpBody Field Path")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for HttpBody Field Path")]
    [RegularExpression(@"^[\p{L}a-zA-Z0-9][\p{L}a-zA-Z0-9._-]*$", ErrorMessage = "May contain alpha-numeric, hyphen, period, and underscore characters and must begin with an alpha-numeric character")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.HttpBody) }, PropertyName = nameof(MappingType))]
    public string? HttpbodyFieldPath { get; set; }
    [SwaggerSchema("HttpBody Field Value")]
    [MaxLength(256, ErrorMessage = "Maximum {1} characters allowed for HttpBody Field Value")]
    [RegularExpression(@"^[\p{L}a-zA-Z0-9][\p{L}a-zA-Z0-9._-]*$", ErrorMessage = "May contain alpha-numeric, hyphen, period, and underscore characters and must begin with an alpha-numeric character")]
    [RequiredWhen(Values = new[] { nameof(PolicyCredentialProviderMappingTypes.HttpBody) }, PropertyName = nameof(MappingType))]
    public string? HttpbodyFieldValue { get; set; }
}
