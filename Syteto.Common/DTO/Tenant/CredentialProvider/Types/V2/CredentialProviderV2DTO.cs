/*
 * Base type of every V2 credential provider DTO. The Swagger attributes declare a "type"
 * discriminator and map each discriminator string to a subtype. Each subtype shown sets that same
 * string as Type in its constructor, and CredentialProviderV2DTOPolymorphicConverter handles
 * reading and writing JSON. Shared fields live here, and Validate adds an object-level check on
 * top of each subtype's property annotations.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

// A new provider type needs a SwaggerSubType entry here whose DiscriminatorValue equals the Type
// its constructor sets, so that it appears under the "type" discriminator in the schema.
[SwaggerDiscriminator("type")]
[SwaggerSubType(typeof(CPTypeSytetoAccessTokenV2DTO), DiscriminatorValue = "syteto-access-token")]
[SwaggerSubType(typeof(CPTypeApiKeyUIV2DTO), DiscriminatorValue = "apikey")]
[SwaggerSubType(typeof(CPAwsStsV2DTO), DiscriminatorValue = "aws-sts-oidc")]
[SwaggerSubType(typeof(CPTypeAzureEntraFederationV2DTO), DiscriminatorValue = "azure-entra-federation")]
[SwaggerSubType(typeof(CPTypeAzureKeyVaultValueDTO), DiscriminatorValue = "azure-key-vault-value")]
[SwaggerSubType(typeof(CPTypeClaudeWifV2DTO), DiscriminatorValue = "claude-wif")]
[SwaggerSubType(typeof(CPTypeGoogleWorkflowIDFederationV2DTO), DiscriminatorValue = "gcp-identity-federation")]
[SwaggerSubType(typeof(CPGitLabManagedAccountDTO), DiscriminatorValue = "gitlab-managed-account")]
[SwaggerSubType(typeof(CPTypeOAuth2AuthorizationCodeUIV2DTO), DiscriminatorValue = "oauth-authorization-code")]
[SwaggerSubType(typeof(CPTypeOAuth2ClientCredentialsUIV2DTO), DiscriminatorValue = "oauth-client-credential")]
[SwaggerSubType(typeof(CPTypeOpenAiWifV2DTO), DiscriminatorValue = "openai-wif")]
[SwaggerSubType(typeof(CPTypeJWTTokenV2DTO), DiscriminatorValue = "signed-jwt")]
[SwaggerSubType(typeof(CPTypeUsernamePasswordUIV2DTO), DiscriminatorValue = "username-password")]
[SwaggerSubType(typeof(CPTypeVaultClientTokenV2DTO), DiscriminatorValue = "vaultClientToken")]
[SwaggerSubType(typeof(CPTypeOidcIdTokenDTO), DiscriminatorValue = "oidc-id-token")]
[SwaggerSubType(typeof(CPTypeX509SvidDTO), DiscriminatorValue = "x509svid")]
[SwaggerSubType(typeof(CPTypeAwsSecretManagerValueDTO), DiscriminatorValue = "aws-secret-manager-value")]
[SwaggerSubType(typeof(CPTypeJwtSvidTokenDTO), DiscriminatorValue = "jwt-svid-token")]
[SwaggerSubType(typeof(CPMcpUserBasedAccessTokenDTO), DiscriminatorValue = "mcp-user-based-access-token")]
[SwaggerSubType(typeof(CPMcpEmaDTO), DiscriminatorValue = "mcp-ema-token")]
[JsonConverter(typeof(CredentialProviderV2DTOPolymorphicConverter))]
public class CredentialProviderV2DTO : AccessEntityDTO, IValidatableObject
{
    // Has no initializer; subtypes fill it in their constructors, so a plain base or OAuthBaseDTO
    // instance fails this check until Type is assigned.
    [Required]
    public string? Type { get; set; }

    // Carries no validation here; CPTypeX509SvidDTO redeclares a property of this name with a
    // Range check.
    public int LifetimeTimeSpanSeconds { get; set; }
    public DateTime? LifetimeExpiration { get; set; }

    [SwaggerSchema("Access Policies associated with this Credential Provider")]
    public int AccessPolicyCount { get; set; }
    public CatalogEntityTrackingStatus? CatalogEntityTrackingStatus { get; set; }

    // An iterator, so TemplateParameterValidator.Validate runs only when the results are
    // enumerated, and it yields at most one error, the non-null one. It is virtual, but none of
    // the subtypes shown override it.
    public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        var templateError = TemplateParameterValidator.Validate(this);
        if (templateError is not null)
        {
            yield return templateError;
        }
    }
}
