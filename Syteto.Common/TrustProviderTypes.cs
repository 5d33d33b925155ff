/*
 * Trust provider kinds, with values starting at 1 and following member position.
 */
namespace Syteto.Common
{
    public enum TrustProviderTypes
    {
        AWSMetadataService = 1,
        KubernetesServiceAccount,
        AzureKubernetesService,
        AmazonElasticKubernetesService,
        GoogleKubernetesEngine,
        /// <summary>
        /// The explicit 7 skips 6: GoogleKubernetesEngine is 5, so no member has 6, and the members
        /// after this count on from 7 to 19.
        /// </summary>
        AzureMetadataService = 7,
        GcpIdentityToken,
        Kerberos,
        GitHubIdentityToken,
        TerraformIdentityToken,
        GitLabIdentityToken,
        AWSRole,
        OidcIdToken,
        CertificateSignedAttestation,
        Samlv2Response,
        UserIdentityProvider,
        AWSAlbJwt,
        GcpIapJwt
    }
}
