/*
 * Tests the shared helpers one behaviour at a time: health output, tenant URLs, AES-GCM, input
 * sanitising, subnet checks, JWT expiry, tenant and list validation, PEM parsing and resource
 * strings. Most tests are plain calls with no host running. One changes the current culture and
 * restores it in a finally block. The two private holder classes give the validation attributes
 * and ValidationHelper something to walk.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Syteto.Common.Crypto;
using Syteto.Common.DTO;
using Syteto.Common.Services;
using Syteto.Common.Utils;
using Syteto.Common.Validation;
using Syteto.Common.Validation.Helper;
using Syteto.Common.Web;
using Syteto.Strings.Tenant;

namespace Syteto.AgentController.Tests;

public class CommonTests
{
    [Fact]
    public async Task HealthReporterWritesVersionAndTheBuildCommit()
    {
        var context = new DefaultHttpContext();
        // A DefaultHttpContext has no readable response body of its own. The MemoryStream captures
        // what WriteResponse writes, so it can be parsed below.
        context.Response.Body = new MemoryStream();

        // A report with no entries is healthy, which is why the status and 200 are expected.
        await HealthReporter.WriteResponse(context, new HealthReport(new Dictionary<string, HealthReportEntry>(), TimeSpan.Zero));

        // Rewinds the stream, because the write left its position at the end.
        context.Response.Body.Position = 0;
        var body = JsonDocument.Parse(context.Response.Body).RootElement;
        Assert.Equal(200, context.Response.StatusCode);
        Assert.Equal("Healthy", body.GetProperty("status").GetString());
        // 40 lowercase hex characters is the length of a full git commit id.
        Assert.Matches("^[0-9a-f]{40}$", body.GetProperty("gitSha").GetString());
        Assert.Equal(HealthReporter.GitSha, body.GetProperty("gitSha").GetString());
    }

    [Fact]
    public void UrlServiceBuildsTheTenantAddresses()
    {
        var urls = new SytetoUrlService("eu1.example.test", "example.test");

        // The tenant, then "ec", then the region host form the edge controller address. An empty
        // path still ends in a slash.
        Assert.Equal("https://t1.ec.eu1.example.test/", urls.GetEdgeCtrl("t1", ""));
        Assert.Equal("https://t1.api.eu1.example.test/api/v1", urls.GetAPI("t1", "api/v1"));
        Assert.Equal("example.test", urls.GetBaseHost(""));
        Assert.Equal("t1", urls.GetSubdomain("t1.api.eu1.example.test"));
        // A host that lies outside the configured domains yields an empty subdomain, not an error.
        Assert.Equal("", urls.GetSubdomain("www.other.test"));
    }

    [Fact]
    public void AesGcmRoundTripsAndRejectsTampering()
    {
        // A 32-byte key selects AES-256.
        var key = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
        var cipherText = CryptoUtils.AesGcm256Encrypt(key, "secret"u8.ToArray());

        Assert.Equal("secret"u8.ToArray(), CryptoUtils.AesGcm256Decrypt(key, cipherText));
        // Flipping one bit in the last byte must make GCM authentication fail. ThrowsAny accepts
        // whatever exception type the decryption raises.
        cipherText[^1] ^= 1;
        Assert.ThrowsAny<Exception>(() => CryptoUtils.AesGcm256Decrypt(key, cipherText));
    }

    [Fact]
    public void SanitizerEncodesMarkupAndRefusesScripts()
    {
        // Angle brackets are encoded but "&" is left as it is, so the expected string keeps a bare
        // ampersand.
        Assert.Equal("a &lt;b&gt; & c", InputSanitizer.SanitizeInput("a <b> & c"));
        Assert.Throws<InvalidOperationException>(() => InputSanitizer.SanitizeInput("<script>alert(1)</script>"));
    }

    [Theory]
    [InlineData("10.1.2.3", true)]
    [InlineData("192.168.0.1", true)]
    [InlineData("203.0.113.9", false)]
    public void InternalSubnetsAreRecognised(string address, bool isInternal)
    {
        Assert.Equal(isInternal, IPAddress.Parse(address).IsInInternalSubnet());
    }

    [Fact]
    public void JwtExpirationIsRead()
    {
        // An unsigned token with only an exp claim is enough, because the helper only reads the
        // claim.
        var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new("exp", "1900000000")]));

        Assert.Equal(1900000000, JwtHelper.TryGetExpirationClaim(token));
        // Input that cannot be parsed gives null instead of throwing.
        Assert.Null(JwtHelper.TryGetExpirationClaim("not a token"));
    }

    [Fact]
    public void TenantIdIsTakenFromAnAddress()
    {
        var holder = new TenantHolder { Tenant = "https://abc123.example.test" };
        var results = new List<ValidationResult>();

        // validateAllProperties must be true. Without it Validator checks only [Required], and
        // TenantIdValidation would never run.
        Assert.True(Validator.TryValidateObject(holder, new ValidationContext(holder), results, true));
        // Validation rewrites the property: the address is reduced to its first host label,
        // abc123.
        Assert.Equal("abc123", holder.Tenant);
        holder.Tenant = "abc";
        Assert.False(Validator.TryValidateObject(holder, new ValidationContext(holder), results, true));
    }

    [Fact]
    public void ValidationWalksCollectionsPastNullElements()
    {
        // The null element is skipped without error, and the invalid "abc" holder yields the
        // single result.
        var results = ValidationHelper.ValidateDTO(new ListHolder { Items = [null, new TenantHolder { Tenant = "abc" }] }, true);

        Assert.Single(results);
    }

    [Fact]
    public void ValidValuesAcceptOnlyAListedValueOrNone()
    {
        var attribute = new ValidValuesAttribute("Edge", "Agent");

        Assert.True(attribute.IsValid("Edge"));
        // Matching is on the whole value, so a string that merely contains "Edge" is refused.
        Assert.False(attribute.IsValid("MyEdge1"));
        Assert.True(attribute.IsValid(null));
    }

    [Fact]
    public void CertificateExpiryIsReadUnderAnyCulture()
    {
        using var key = ECDsa.Create();
        var notAfter = new DateTimeOffset(2040, 1, 13, 10, 0, 0, TimeSpan.Zero);
        using var certificate = new CertificateRequest("CN=pem.example.test", key, HashAlgorithmName.SHA256)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), notAfter);
        // PEMHelper takes base64 of the PEM text, so the PEM is encoded a second time here.
        var content = Convert.ToBase64String(Encoding.UTF8.GetBytes(certificate.ExportCertificatePem()));
        var culture = CultureInfo.CurrentCulture;
        // German culture formats dates differently, so a date parsed with culture-sensitive rules
        // would not come out as notAfter.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var result = PEMHelper.ValidateContent(content, "Certificate");

            Assert.True(result.IsValidContent);
            // The result is compared with the local time of notAfter, so ExpirationDate is
            // expected in local time.
            Assert.Equal(notAfter.LocalDateTime, result.ExpirationDate);
        }
        finally
        {
            // Restores the culture, so later tests running on this thread see the original one.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ValidationMessagesComeFromTheResources()
    {
        Assert.Equal("ApiKey is required.", CredentialProviderValidation.ApiKey_RequiredErrorMessage);
    }

    private class ListHolder
    {
        public List<TenantHolder> Items { get; set; }
    }

    private class TenantHolder
    {
        [TenantIdValidation]
        public string Tenant { get; set; }
    }
}
