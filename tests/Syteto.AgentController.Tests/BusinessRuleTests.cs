/*
 * Pins three business rules with exact numbers: the retry backoff formula with its jitter and cap,
 * how LeafCertificateExtractor picks the leaf out of a chain, and the remaining-validity
 * percentage computed from a certificate built by Certificates.WithRemaining. Each test builds its
 * own input and calls static helpers directly.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Syteto.AgentController.Business.Helpers;
using Syteto.Common.Utils;

namespace Syteto.AgentController.Tests;

public class BusinessRuleTests
{
    /// <summary>
    /// The expected values follow 2000 ms × 1.5^(attempt−1). Attempt 1 gives 2000, attempt 2 gives
    /// 3000 and attempt 3 gives 4500. Attempt 20 would give about 2.2 million ms, so the 60 s cap
    /// yields 60000.
    /// </summary>
    [Theory]
    [InlineData(1, 2000)]
    [InlineData(2, 3000)]
    [InlineData(3, 4500)]
    [InlineData(20, 60000)]
    public void BackoffGrowsByTheFactorWithinTheJitterAndTheCap(int attempt, double expectedMs)
    {
        // The fixed seed makes the 50 jittered draws the same on every run.
        var random = new Random(7);
        for (var i = 0; i < 50; i++)
        {
            var backoff = RetryAndWait.CalculateBackoffWithJitter(TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(60), 1.5, attempt, 0.2, random);
            // The lower bound is 80% even for the capped case, while the upper bound never exceeds
            // 60000. Jitter may therefore pull a capped value down but never push it past the cap.
            Assert.InRange(backoff.TotalMilliseconds, expectedMs * 0.8, Math.Min(expectedMs * 1.2, 60000));
        }
    }

    [Fact]
    public void LeafIsTheCertificateThatIssuedNoOther()
    {
        using var rootKey = RSA.Create(2048);
        using var leafKey = RSA.Create(2048);
        var rootRequest = new CertificateRequest("CN=root", rootKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        rootRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        // The leaf's validity (5 days) lies inside the root's (10 days), because
        // CertificateRequest.Create refuses to issue a certificate that outlives its issuer.
        var root = rootRequest.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(10));
        var leaf = new CertificateRequest("CN=leaf", leafKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .Create(root, DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(5), [1, 2, 3]);

        // In the two-certificate chain the root issued the leaf, so only the leaf issued nothing.
        // A single certificate is its own leaf, and an empty chain gives null.
        Assert.Equal("CN=leaf", LeafCertificateExtractor.ExtractLeafCertificate([root, leaf]).Subject);
        Assert.Equal("CN=root", LeafCertificateExtractor.ExtractLeafCertificate([root]).Subject);
        Assert.Null(LeafCertificateExtractor.ExtractLeafCertificate([]));
    }

    [Theory]
    [InlineData(10)]
    [InlineData(75)]
    public void RemainingValidityIsTheShareOfLifeAhead(int remainingPercent)
    {
        // The half-percent tolerance absorbs the time between creating the certificate and reading
        // its validity.
        Assert.InRange(Certificates.WithRemaining(remainingPercent).GetRemainingValidityPercentage(), remainingPercent - 0.5, remainingPercent + 0.5);
    }
}
