/*
 * Lists the attributes a trust-provider match rule can refer to, each pairing a fixed integer
 * value with a Display name holding that provider's field or claim key. Members are grouped by
 * provider under explicit starting values, and the members after each start count up by one from
 * it. Inserting, removing or reordering a member therefore changes the value of every implicit
 * member after it, up to the next explicit value.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common
{
    /// <summary>
    /// Values are grouped in numbered blocks with gaps. Display names repeat across providers, for
    /// example "sub" and "iss", so a Display name alone does not identify a member.
    /// </summary>
    public enum TrustProviderMatchRuleAttributes
    {
        //AWS Instance Identity config
        //https://docs.aws.amazon.com/AWSEC2/latest/UserGuide/ec2-instance-metadata.html#get-instance-identity-documents
        [Display(Name = "accountId")] AwsAccountId = 1,
        /// <summary>
        /// This block runs from 1 through 16, so AwsUsername is 16.
        /// </summary>
        [Display(Name = "architecture")] AwsArchitecture,
        [Display(Name = "availabilityZone")] AwsAvailabilityZone,
        [Display(Name = "billingProducts")] AwsBillingProducts,
        [Display(Name = "imageId")] AwsImageId,
        [Display(Name = "instanceId")] AwsInstanceId,
        [Display(Name = "instanceType")] AwsInstanceType,
        [Display(Name = "kernelId")] AwsKernelId,
        [Display(Name = "marketplaceProductCodes")] AwsMarketplaceProductCodes,
        [Display(Name = "pendingTime")] AwsPendingTime,
        [Display(Name = "privateIp")] AwsPrivateIp,
        [Display(Name = "ramdiskId")] AwsRamdiskId,
        [Display(Name = "region")] AwsRegion,
        [Display(Name = "version")] AwsVersion,

        // AWS Role config
        [Display(Name = "roleArn")] AwsRoleARN,
        [Display(Name = "assumedRole")] AwsAssumedRole,
        /// <summary>
        /// Counting on from AwsAccountId = 1, AwsRoleARN is 15, AwsAssumedRole is 16 and this
        /// member is 17. The Kubernetes block restarts at 20, so 18 and 19 belong to no member.
        /// </summary>
        [Display(Name = "userId")] AwsUsername,

        // Kubernetes config
        // https://kubernetes.io/docs/tasks/configure-pod-container/configure-service-account/#service-account-token-volume-projection
        [Display(Name = "iss")] KubernetesIss = 20,
        /// <summary>
        /// These Kubernetes display names write a nested path with braces instead of a single flat
        /// key.
        /// </summary>
        [Display(Name = "kubernetes.io { namespace }")]
        KubernetesIoNamespace,
        [Display(Name = "kubernetes.io { pod { name } }")]
        KubernetesIoPodName,
        [Display(Name = "kubernetes.io { serviceaccount { name } }")]
        KubernetesIoServiceAccountName,
        /// <summary>
        /// KubernetesSub is 24, so the Azure block starting at 25 follows with no gap.
        /// </summary>
        [Display(Name = "sub")] KubernetesSub,

        // Azure VM
        // https://learn.microsoft.com/en-us/azure/virtual-machines/instance-metadata-service?tabs=windows
        [Display(Name = "sku")] AzureSku = 25,
        [Display(Name = "subscriptionId")] AzureSubscriptionId,
        [Display(Name = "vmId")] AzureVmId,

        //Kerberos
        [Display(Name = "email")] Email = 28,
        [Display(Name = "principal")] Principal,
        [Display(Name = "realm")] Realm,
        /// <summary>
        /// RealmOrDomain takes 61 rather than Realm's successor 31. Realm is 30, and 61 is one
        /// above GcpIapJwtCustom, which is 60.
        /// </summary>
        [Display(Name = "realmOrDomain")] RealmOrDomain = 61,
        /// <summary>
        /// SourceIp needs its explicit 31. Without it, SourceIp would count on from RealmOrDomain
        /// and become 62.
        /// </summary>
        [Display(Name = "sourceIp")] SourceIp = 31,

        // GitHub Actions
        // https://docs.github.com/en/actions/reference/security/oidc#oidc-token-claims
        [Display(Name = "actor")] GithubActor = 32,
        [Display(Name = "repository")] GithubRepository,
        [Display(Name = "workflow")] GithubWorkflow,

        // Terraform
        [Display(Name = "terraform_organization_id")] TerraformOrganizationId = 35,
        [Display(Name = "terraform_project_id")] TerraformProjectId,
        [Display(Name = "terraform_workspace_id")] TerraformWorkspaceId,

        // Gitlab
        [Display(Name = "subject")] GitLabSubject = 38,
        [Display(Name = "project_path")] GitLabProjectPath,
        [Display(Name = "namespace_path")] GitLabNamespacePath,
        [Display(Name = "ref_path")] GitLabRefPath,

        //OIDC Identity
        [Display(Name = "sub")] OidcSubject = 42,
        [Display(Name = "aud")] OidcAudience,
        [Display(Name = "iss")] OidcIssuer,

        //SAML Identity
        [Display(Name = "subject")] SamlSubject = 45,
        [Display(Name = "audience")] SamlAudience,
        [Display(Name = "issuer")] SamlIssuer,
        /// <summary>
        /// OidcCustom sits under the SAML heading with the explicit value 48, just after the SAML
        /// members, which run from 45 to 47.
        /// </summary>
        [Display(Name = "custom_claim")] OidcCustom = 48,

        // AWS ALB
        [Display(Name = "sub")] AwsAlbJwtSubject = 49,
        [Display(Name = "iss")] AwsAlbJwtIssuer,
        [Display(Name = "aud")] AwsAlbJwtAudience,
        [Display(Name = "custom_claim")] AwsAlbJwtCustom,

        // User Access (ZTNA)
        [Display(Name = "sub")] UserAccessSubject = 53,
        [Display(Name = "aud")] UserAccessAudience,
        [Display(Name = "iss")] UserAccessIssuer,
        [Display(Name = "custom_claim")] UserAccessCustom,

        // GCP IAP
        [Display(Name = "sub")] GcpIapJwtSubject = 57,
        [Display(Name = "iss")] GcpIapJwtIssuer,
        [Display(Name = "aud")] GcpIapJwtAudience,
        /// <summary>
        /// GcpIapJwtCustom is 60, the end of the contiguous run from 20. RealmOrDomain is the only
        /// member with a higher value.
        /// </summary>
        [Display(Name = "custom_claim")] GcpIapJwtCustom
    }
}
