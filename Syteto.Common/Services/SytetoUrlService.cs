/*
 * Builds HTTPS URLs and host names for tenants from three domains: a base domain, a stack domain
 * and an optional master stack domain. These come from environment variables or constructor
 * arguments. Each host is a composite format that puts the tenant and a service label (app, api,
 * ec, id, mcp) before a domain. Leading or trailing dots are then trimmed. GetSubdomain reverses
 * this to pull the tenant out of a host, and every constructor publishes itself through the static
 * Instance.
 */
using Serilog;
using System.Globalization;
using System.Text;

namespace Syteto.Common.Services;

/// <summary>
/// Syteto Service URL Service
/// </summary>
public class SytetoUrlService
{
    public SytetoUrlService()
    {
        // The SYTETO_ variables win over the shorter names. An empty or missing stack domain falls
        // back to the base domain, so a single-domain setup needs only one variable.
        _baseDomain = System.Environment.GetEnvironmentVariable("SYTETO_BASE_DOMAIN") ?? System.Environment.GetEnvironmentVariable("BaseDomain");
        _stackDomain = System.Environment.GetEnvironmentVariable("SYTETO_STACK_DOMAIN") ?? System.Environment.GetEnvironmentVariable("StackDomain");
        // The master stack domain has no fallback and stays null when SYTETO_MASTER_STACK_DOMAIN
        // is unset.
        _masterStackDomain = System.Environment.GetEnvironmentVariable("SYTETO_MASTER_STACK_DOMAIN");

        if (string.IsNullOrEmpty(_stackDomain))
            _stackDomain = _baseDomain;

        // Instance is overwritten by every construction, so it holds whichever object was built
        // last.
        Instance = this;
    }
        
    public SytetoUrlService(string stackDomain)
    {
        // Only the BaseDomain variable is read here, and the master stack domain stays null.
        _baseDomain = System.Environment.GetEnvironmentVariable("BaseDomain");
        _stackDomain = stackDomain;

        Instance = this;
    }

    public SytetoUrlService(string stackDomain, string baseDomain)
    {
        _baseDomain = baseDomain;
        _stackDomain = stackDomain;

        Instance = this;
    }
        
    public SytetoUrlService(string stackDomain, string baseDomain, string masterStackDomain)
    {
        _baseDomain = baseDomain;
        _stackDomain = stackDomain;
        _masterStackDomain = masterStackDomain;

        Instance = this;
    }
        
    public static SytetoUrlService Instance { get; private set; }

    private readonly string _baseDomain;
    private readonly string _stackDomain;
    private readonly string _masterStackDomain;
        
    private static readonly CompositeFormat UrlFormat = CompositeFormat.Parse("https://{0}/{1}");

    private static readonly CompositeFormat BaseHostFormat = CompositeFormat.Parse("{0}.{1}");
    private static readonly CompositeFormat WebUiHostFormat = CompositeFormat.Parse("{0}.app.{1}");
    private static readonly CompositeFormat ApiHostFormat = CompositeFormat.Parse("{0}.api.{1}");
    private static readonly CompositeFormat EdgeCtrlHostFormat = CompositeFormat.Parse("{0}.ec.{1}");
    private static readonly CompositeFormat IdentityHostFormat = CompositeFormat.Parse("{0}.id.{1}");
    private static readonly CompositeFormat McpHostFormat = CompositeFormat.Parse("{0}.mcp.{1}");

    public string GetBaseDomain()
    {
        return _baseDomain;
    }

    public string GetStackDomain()
    {
        return _stackDomain;
    }

    public string GetStack()
    {
        // Takes the first dot-separated label, so eu1.example.com yields eu1.
        return _stackDomain.Split('.')[0];
    }

    public string GetBaseHost(string tenant)
    {
        var host = string.Format(CultureInfo.InvariantCulture, BaseHostFormat, tenant, _baseDomain);
        // Trimming removes the dot left by an empty part: an empty tenant with base example.com
        // gives example.com rather than .example.com.
        host = host.Trim('.');
        return host;
    }

    public string GetBaseWebUI(string tenant, string path)
    {
        var host = string.Format(CultureInfo.InvariantCulture, BaseHostFormat, tenant, _baseDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetWebUI(string tenant, string path)
    {
        var host = string.Format(CultureInfo.InvariantCulture, WebUiHostFormat, tenant, _stackDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetWebUIHost(string tenant)
    {
        var host = string.Format(CultureInfo.InvariantCulture, WebUiHostFormat, tenant, _stackDomain);
        host = host.Trim('.');
        return host;
    }

    public string GetAPI(string tenant, string path)
    {
        var host = string.Format(CultureInfo.InvariantCulture, ApiHostFormat, tenant, _stackDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetEdgeCtrl(string tenant, string path)
    {
        var host = string.Format(CultureInfo.InvariantCulture, EdgeCtrlHostFormat, tenant, _stackDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetMcp(string tenant, string path = "mcp")
    {
        var host = string.Format(CultureInfo.InvariantCulture, McpHostFormat, tenant, _stackDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetIdentity(string tenant, string path, bool useMasterStack = false)
    {
        // The flag swaps in the master stack domain for the identity host.
        var host = string.Format(CultureInfo.InvariantCulture, IdentityHostFormat, tenant, useMasterStack ? _masterStackDomain : _stackDomain);
        host = host.Trim('.');
        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetIdentity(string tenant, string path, string region)
    {
        // A region is placed before the stack domain: tenant acme, region us and stack example.com
        // give host acme.id.us.example.com.
        var stackDomain = (string.IsNullOrEmpty(region)) ? _stackDomain : (region + "." + _stackDomain);

        var host = string.Format(CultureInfo.InvariantCulture, IdentityHostFormat, tenant, stackDomain);
        host = host.Trim('.');

        return string.Format(CultureInfo.InvariantCulture, UrlFormat, host, path);
    }

    public string GetSubdomain(string url)
    {
        // The text before the stack domain is split on dots. For acme.api.example.com this gives
        // acme and api, two parts, so acme is returned. A regional identity host such as
        // acme.id.us.example.com gives three parts and also returns acme.
        var subdomainParts = url
            .Split(_stackDomain)[0]
            .Split(".", StringSplitOptions.RemoveEmptyEntries);
        if (!string.IsNullOrEmpty(_stackDomain) && url.Contains(_stackDomain) && subdomainParts.Length is 2 or 3)
            return subdomainParts[0]; // We have "SUBDOMAIN.api." = "SUBDOMAIN" OR "SUBDOMAIN.app" = "SUBDOMAIN" OR "SUBDOMAIN.ec" = "SUBDOMAIN" OR "SUBDOMAIN.mcp" = "SUBDOMAIN"

        // Handles hosts directly under the base domain. When the stack domain equals the base
        // domain, acme.example.com yields one part and fails the stack check above, but returns
        // acme here.
        subdomainParts = url
            .Split(_baseDomain)[0]
            .Split(".", StringSplitOptions.RemoveEmptyEntries);
        if (!string.IsNullOrEmpty(_baseDomain) && url.Contains(_baseDomain) && subdomainParts.Length == 1)
            return subdomainParts[0]; // We have "SUBDOMAIN" = "SUBDOMAIN"

        // A bare domain or an unmatched URL yields an empty string, not null.
        return string.Empty;
    }

    public bool IsInternal()
    {
        return _stackDomain.EndsWith(".local", StringComparison.OrdinalIgnoreCase) ||
               _stackDomain.EndsWith(".internal-dev.example", StringComparison.OrdinalIgnoreCase);
    }
        
    /// <summary>
    /// Get Master Stack Region if this is XR tenant. Otherwise, return empty string.
    /// </summary>
    /// <returns>Master Stack Region or empty string</returns>
    public string GetMasterRegion()
    {
        if (!string.IsNullOrEmpty(_masterStackDomain))
            return _masterStackDomain.Split("." + _stackDomain)[0];

        return string.Empty;
    }
}
