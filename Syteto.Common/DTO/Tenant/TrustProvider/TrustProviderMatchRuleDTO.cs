/*
 * Describes one match rule checked during trust provider attestation, made of an attribute name, a
 * value and an optional key. The accepted attribute names for each provider appear only in the
 * Swagger description. Within this class, the only checks on Attribute are presence and Required's
 * non-whitespace rule. Value and Key are trimmed by a converter while JSON is read, and Key has
 * its own validation attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.Json.Converters;
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

[SwaggerTag("Trust Provider", null!)]
[SwaggerSchema("Individual Match Rule to enforce during Trust Provider attestation")]
public class TrustProviderMatchRuleDTO
{
    [Required]
    [SwaggerSchema("Match Rule Attribute. Accepted values grouped by provider:\n" +
        "- AWSRole: AwsAccountId, AwsRoleARN, AwsAssumedRole, AwsUsername\n" +
        "- AWSMetadataService: AwsAccountId, AwsArchitecture, AwsAvailabilityZone, AwsBillingProducts, AwsImageId, AwsInstanceId, AwsInstanceType, AwsKernelId, " +
        "AwsMarketplaceProductCodes, AwsPendingTime, AwsPrivateIp, AwsRamdiskId, AwsRegion, AwsVersion\n" +
        "- Kubernetes (KubernetesServiceAccount, AzureKubernetesService, AmazonElasticKubernetesService, GoogleKubernetesEngine): "
        + "KubernetesIss, KubernetesIoNamespace, KubernetesIoPodName, KubernetesIoServiceAccountName, KubernetesSub\n" +
        "- AzureMetadataService: AzureSku, AzureSubscriptionId, AzureVmId\n" +
        "- Kerberos: Principal, RealmOrDomain, Realm, SourceIp\n" +
        "- GitHubIdentityToken: GithubActor, GithubRepository, GithubWorkflow\n" +
        "- TerraformIdentityToken: TerraformOrganizationId, TerraformProjectId, TerraformWorkspaceId\n" +
        "- GitLabIdentityToken: GitLabSubject, GitLabProjectPath, GitLabNamespacePath, GitLabRefPath\n" +
        "- OidcIdToken: OidcSubject, OidcAudience, OidcIssuer, OidcCustom\n" +
        "- Samlv2Response: SamlSubject, SamlAudience, SamlIssuer\n" +
        "- AWSAlbJwt: AwsAlbJwtSubject, AwsAlbJwtIssuer, AwsAlbJwtAudience, AwsAlbJwtCustom\n" +
        "- UserIdentityProvider: UserAccessSubject, UserAccessAudience, UserAccessIssuer, UserAccessCustom, Email\n" +
        "- GcpIapJwt: GcpIapJwtSubject, GcpIapJwtIssuer, GcpIapJwtAudience, GcpIapJwtCustom")]
    public string Attribute { get; set; } = null!;

    /// <summary>
    /// The converter runs during deserialization, before Required is evaluated on the bound object.
    /// Required rejects null, empty and whitespace-only strings because AllowEmptyStrings is false
    /// by default.
    /// </summary>
    [Required]
    [JsonConverter(typeof(TrimWhitespaceConverter))]
    [SwaggerSchema("Match Rule Attribute Value")]
    public string Value { get; set; } = null!;

    /// <summary>
    /// Key is optional, and when it is null it is left out of written JSON. MatchRuleKeyValidation
    /// decides which keys are acceptable.
    /// </summary>
    [JsonConverter(typeof(TrimWhitespaceConverter))]
    [MatchRuleKeyValidation]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [SwaggerSchema("Match Rule Attribute Key")]
    public string? Key { get; set; } = null!;
}
