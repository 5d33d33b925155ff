using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using Syteto.AgentController.Business.Helpers;
using Syteto.AgentController.Business.Services.Clients;

namespace Syteto.AgentController.Tests;

public class AttestationTests
{
    [Fact]
    public async Task AssessmentRegistrationCarriesTheTokenAndTheSignedAwsData()
    {
        var tokenFile = Path.GetTempFileName();
        File.WriteAllText(tokenFile, "k8s-token\n");
        await using var metadata = new AwsMetadataHost();
        await using var cloud = new CloudStandInHost(agentControllerId: "ac-1");
        await using var agent = new AgentControllerHost(new() { ["SYTETO_AGENT_CONTROLLER_ID"] = "ac-1" }, cloud);
        Environment.SetEnvironmentVariable("SYTETO_AWS_METADATA_URL", metadata.Url);
        Environment.SetEnvironmentVariable("SYTETO_K8S_TOKEN_PATH", tokenFile);

        var (code, _) = await Support.WaitFor(() => Support.GetHealth(agent.CreateClient()), h => h.Code == HttpStatusCode.OK);

        Assert.Equal(HttpStatusCode.OK, code);
        // TryPeek reads the first assessment received without removing it, so a later retry by the
        // agent cannot change what is checked here.
        Assert.True(cloud.Registry.ReceivedAssessments.TryPeek(out var received));
        var assessment = JsonDocument.Parse(received).RootElement.GetProperty("assessment");
        Assert.Equal("k8s-token", assessment.GetProperty("k8sServiceAccountToken").GetProperty("serviceAccountToken").GetString());
        var aws = assessment.GetProperty("awsRoleSignature");
        Assert.Equal(metadata.Instance.Document, aws.GetProperty("instanceIdentityDocument").GetString());
        // A SigV4 Authorization header has the form "AWS4-HMAC-SHA256 Credential=<key id>/<scope>,
        // ...". Matching up to the slash shows the STS request was signed with the fake instance's
        // access key, and leaves the date-dependent scope unchecked.
        Assert.StartsWith($"AWS4-HMAC-SHA256 Credential={metadata.Instance.AccessKeyId}/",
            aws.GetProperty("stsGetCallerIdentity").GetProperty("headers").GetProperty("Authorization").GetString());
        File.Delete(tokenFile);
    }

    [Fact]
    public void WithoutTokenFileOrMetadataTheValuesStayNull()
    {
        // A random name inside the temp folder points at a file that does not exist.
        Environment.SetEnvironmentVariable("SYTETO_K8S_TOKEN_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        // The port comes from Support.FreePort, and the test expects nothing to answer on it, so
        // every metadata request fails.
        Environment.SetEnvironmentVariable("SYTETO_AWS_METADATA_URL", $"http://127.0.0.1:{Support.FreePort()}");

        // Values is read straight after construction. Both lookups failing must leave the
        // properties null rather than throw.
        var values = new AttestationHelper(new AWSClient(new HttpClient()), NullLogger<AttestationHelper>.Instance).Values;

        Assert.Null(values.K8sServiceAccountToken);
        Assert.Null(values.AwsRoleSignature);
    }

    [Fact]
    public async Task ImdsV2GivesTheSignedDocumentAndASignedStsRequest()
    {
        await using var metadata = new AwsMetadataHost();
        Environment.SetEnvironmentVariable("SYTETO_AWS_METADATA_URL", metadata.Url);
        var client = new AWSClient(new HttpClient());

        var document = await client.GetIMDSv2InstanceDocument();
        var signature = await client.GetIMDSv2InstanceSignature();
        var sts = await client.GetAWSRoleSignature();

        // This verifies the document's own signature with the fake host's key. The signature
        // arrives as base64, and it covers the UTF-8 bytes of the document, using RSA PKCS#1 with
        // SHA-256.
        Assert.True(metadata.Instance.SigningKey.VerifyData(Encoding.UTF8.GetBytes(document), Convert.FromBase64String(signature),
            HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        // The fake instance reports eu-west-1, so the client must use the regional STS host and
        // put that region in the credential scope.
        Assert.Equal("eu-west-1", sts.Region);
        Assert.Equal("sts.eu-west-1.amazonaws.com", sts.Headers["Host"]);
        Assert.Contains("/eu-west-1/sts/aws4_request, SignedHeaders=content-type;host;x-amz-date;x-amz-security-token, Signature=",
            sts.Headers["Authorization"]);
        Assert.False(string.IsNullOrEmpty(sts.Headers["X-Amz-Security-Token"]));
    }

    [Fact]
    public void SignatureMatchesThePublishedGetVanillaExample()
    {
        // The ordinal comparer keeps header names in byte order, which is the order the canonical
        // request lists them in. A culture-aware comparer could reorder them and change the
        // signature.
        var headers = new SortedDictionary<string, string>(StringComparer.Ordinal)
        {
            ["host"] = "example.amazonaws.com",
            ["x-amz-date"] = "20150830T123600Z"
        };

        var authorization = AWSClient.SignV4("GET", "us-east-1", "service", headers, "", "AKIDEXAMPLE", "wJalrXUtnFEMI/K7MDENG+bPxRfiCYEXAMPLEKEY");

        // The credential scope is the key id, the date part of x-amz-date, the region, the service
        // and "aws4_request". Any change to the canonical request or to the key derivation alters
        // the fixed signature.
        Assert.Equal("AWS4-HMAC-SHA256 Credential=AKIDEXAMPLE/20150830/us-east-1/service/aws4_request, SignedHeaders=host;x-amz-date, " +
                     "Signature=5fa00fa31553b73ebf1942676e86291e8372ff2a2260956d9b8aae1d763fbf31", authorization);
    }
}
