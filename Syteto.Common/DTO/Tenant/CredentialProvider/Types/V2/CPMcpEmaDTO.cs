/*
 * Sets Type to "mcp-ema-token" in the constructor and holds OIDC settings for reaching an MCP
 * server. These are the issuer and endpoint URLs, which must satisfy the SecureUrl string rule,
 * plus a required identity provider ID, client ID and scope.
 */
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPMcpEmaDTO: CredentialProviderV2DTO
    {
        public CPMcpEmaDTO()
        {
            Type = "mcp-ema-token";
        }

        [Required]
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("OIDC Issuer")]
        public string Issuer { get; set; }

        [Required]
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("MCP Server URL")]
        public string McpServerUrl { get; set; }

        [Required]
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("OIDC Authorization URL")]
        public string AuthorizationUrl { get; set; }

        [Required]
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("OIDC Token URL")]
        public string TokenUrl { get; set; }

        /// <summary>
        /// Unlike the other URLs it has no Required attribute; only the SecureUrl rule is declared
        /// on it.
        /// </summary>
        [StringValidation(RegExpression.SecureUrl)]
        [SwaggerSchema("OIDC Introspection URL")]
        public string IntrospectionUrl { get; set; }

        /// <summary>
        /// Defaults to false when the request omits it.
        /// </summary>
        [SwaggerSchema("Whether this is a corporate IDP")]
        public bool IsCorporateIdp { get; set; } = false;

        [Required]
        [SwaggerSchema("Identity Provider ID")]
        public string IdentityProviderId { get; set; }

        [Required]
        [SwaggerSchema("Client ID")]
        public string ClientID { get; set; }

        [Required]
        [SwaggerSchema("Scope")]
        public string Scope { get; set; }
    }
}
