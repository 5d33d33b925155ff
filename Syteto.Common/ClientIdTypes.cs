/*
 * Lists the kinds of client identifier, covering Kubernetes workloads, cloud resources, hosts,
 * processes and CI identity tokens. Each member's Display name is a key looked up on the
 * Strings.ClientId resource type. Some members also carry a RegularExpression or EmailAddress
 * attribute stating the format their value must have.
 */
using System.ComponentModel.DataAnnotations;
using DisplayAttribute = System.ComponentModel.DataAnnotations.DisplayAttribute;

namespace Syteto.Common;

/// <summary>
/// Explicit numbers pin each member's integer value, so reordering members doesn't change them.
/// </summary>
public enum ClientIdTypes
    {
        [Display(Name = "SytetoClientId", ResourceType = typeof(Strings.ClientId))]
        sytetoClientId = 0,
        /// <summary>
        /// Allows 1 to 63 letters, digits and hyphens, not all digits, and not starting or ending
        /// with a hyphen. For example, "web-1" passes, while "123", "-web" and "web-" fail. The
        /// same pattern recurs on the name-like members below.
        /// </summary>
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Kubernetes Namespace")]
        [Display(Name = "KubernetesNamespace", ResourceType = typeof(Strings.ClientId))]
        k8sNamespace = 1,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Kubernetes Pod Name Prefix")]
        [Display(Name = "KubernetesPodNamePrefix", ResourceType = typeof(Strings.ClientId))]
        k8sPodNamePrefix = 2,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Kubernetes Pod Name")]
        [Display(Name = "KubernetesPodName", ResourceType = typeof(Strings.ClientId))]
        k8sPodName = 3,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Kubernetes Service Account Name")]
        [Display(Name = "KubernetesServiceAccountName", ResourceType = typeof(Strings.ClientId))]
        k8sServiceAccountName = 4,
        /// <summary>
        /// (?i) makes the match case-insensitive. The value needs 32 hex digits grouped 8-4-4-4-12,
        /// each hyphen optional, with an optional brace or parenthesis at either end.
        /// </summary>
        [RegularExpression(@"^(?im)^[{(]?[0-9A-F]{8}[-]?(?:[0-9A-F]{4}[-]?){3}[0-9A-F]{12}[)}]?$",
            ErrorMessage = "Please provide a valid Kubernetes Service Account UID")]
        [Display(Name = "KubernetesServiceAccountUID", ResourceType = typeof(Strings.ClientId))]
        k8sServiceAccountUID = 5,
        /// <summary>
        /// The ECS service name and task family carry no format attribute.
        /// </summary>
        [Display(Name = "AWSECSServiceName", ResourceType = typeof(Strings.ClientId))]
        awsEcsServiceName = 6,
        [Display(Name = "AWSECSTaskFamily", ResourceType = typeof(Strings.ClientId))]
        awsEcsTaskFamily = 7,
        [RegularExpression("^((25[0-5]|(2[0-4]|1\\d|[1-9]|)\\d)(\\.(?!$)|$)){4}$",
            ErrorMessage = "Please provide a valid IPv4 address")]
        [Display(Name = "SourceIPAddress", ResourceType = typeof(Strings.ClientId))]
        sourceIPAddress = 8,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Hostname")]
        [Display(Name = "Hostname", ResourceType = typeof(Strings.ClientId))]
        hostname = 9,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Process Name")]
        [Display(Name = "ProcessName", ResourceType = typeof(Strings.ClientId))]
        processName = 10,
        [RegularExpression(@"^(?![0-9]+$)(?!.*-$)(?!-)[a-zA-Z0-9-]{1,63}$",
            ErrorMessage = "Please provide a valid Process User Name")]
        [Display(Name = "ProcessUserName", ResourceType = typeof(Strings.ClientId))]
        processUserName = 11,
        /// <summary>
        /// Uses the library's email address check.
        /// </summary>
        [EmailAddress(ErrorMessage =
            "Please provide a valid GCP Service Account Email")]
        [Display(Name = "GCPIdentityToken", ResourceType = typeof(Strings.ClientId))]
        gcpIdentityToken = 12,
        /// <summary>
        /// The GitHub, Terraform Cloud, GitLab and Azure members carry only a Display name.
        /// </summary>
        [Display(Name = "GitHubIDTokenSubject", ResourceType = typeof(Strings.ClientId))]
        githubIdTokenSubject = 13,
        [Display(Name = "GitHubIDTokenRepository", ResourceType = typeof(Strings.ClientId))]
        githubIdTokenRepository = 14,
        [Display(Name = "TerraformCloudIDTokenOrganizationID", ResourceType = typeof(Strings.ClientId))]
        terraformIdTokenOrganizationId = 15,
        [Display(Name = "TerraformCloudIDTokenProjectID", ResourceType = typeof(Strings.ClientId))]
        terraformIdTokenProjectId = 16,
        [Display(Name = "TerraformCloudIDTokenWorkspaceID", ResourceType = typeof(Strings.ClientId))]
        terraformIdTokenWorkspaceId = 17,
        [Display(Name = "GitLabIDTokenSubject", ResourceType = typeof(Strings.ClientId))]
        gitlabIdTokenSubject = 18,
        [Display(Name = "GitLabIDTokenProjectPath", ResourceType = typeof(Strings.ClientId))]
        gitlabIdTokenProjectPath = 19,
        [Display(Name = "GitLabIDTokenNamespacePath", ResourceType = typeof(Strings.ClientId))]
        gitlabIdTokenNamespacePath = 20,
        [Display(Name = "GitLabIDTokenRefPath", ResourceType = typeof(Strings.ClientId))]
        gitlabIdTokenRefPath = 21,
        /// <summary>
        /// Needs "arn:aws:lambda:", a region of lowercase letters, digits and hyphens, then any
        /// account part, ":function:" and a name. For example,
        /// "arn:aws:lambda:us-east-1:1:function:fn" passes.
        /// </summary>
        [Display(Name = "AWSLambdaArn", ResourceType = typeof(Strings.ClientId))]
        [RegularExpression(@"^arn:aws:lambda:[a-z0-9-]+:.+:function:.+$",
            ErrorMessage = "Please provide a valid AWS Lambda Arn")]
        awsLambdaArn = 22,
        [Display(Name = "AzureSubscriptionID", ResourceType = typeof(Strings.ClientId))]
        azureSubscriptionId = 23,
        [Display(Name = "AzureVMID", ResourceType = typeof(Strings.ClientId))]
        azureVmId = 24
    }
