/*
 * Holds constant hint strings for discovery filters; five start with the same "WIZ:" prefix and a
 * category, and one is a bare "EDGE" marker.
 */
namespace Syteto.Common.DTO.Discovery;

public static class DiscoveryFilterHint
    {
        public const string WizKubernetesDeployment = "WIZ:DEPLOYMENT:";
        public const string WizKubernetesCluster = "WIZ:KUBERNETES_CLUSTER:";
        public const string WizAWSLambda = "WIZ:SERVERLESS:lambda";
        public const string WizAWSAuroraMySQL =
            "WIZ:DATABASE:rds/AmazonAuroraMySQL/cluster";
        public const string WizAWSS3Bucket = "WIZ:BUCKET:bucket";
        public const string Edge = "EDGE";
    }
