/*
 * Auth state stored in a cookie: user and client identity, IPs, scopes, tokens, redirect target,
 * optional policy, credential provider and identity provider ids, the query string, and a flag to
 * skip the status page.
 */
namespace Syteto.Common.DTO.Mcp;

public class McpAuthStateCookiePayload
{
    public Guid Id { get; set; }
    public string UserEmail { get; set; }
    public string UserAgentIp { get; set; }
    public string ClientIp { get; set; }
    public string Scopes { get; set; }
    public string OidcToken { get; set; }
    public Guid? SamlToken { get; set; }
    /// <summary>
    /// Starts empty rather than null, unlike the other strings.
    /// </summary>
    public string ClientId { get; set; } = string.Empty;
    public string RedirectUri { get; set; } = string.Empty;
    public Guid? PolicyId { get; set; }
    public Guid? CredentialProviderId { get; set; }
    public string QueryString { get; set; }
    public bool SkipAuthStatusPage { get; set; }

    public string IdpName { get; set; }

    public Guid? IdpId { get; set; }
        public string AuthCodeEventContextId { get; set; }
}
