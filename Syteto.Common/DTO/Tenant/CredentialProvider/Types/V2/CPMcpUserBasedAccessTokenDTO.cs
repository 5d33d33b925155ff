/*
 * Holds the settings of an OAuth2 authorization-code credential provider for an MCP server, with
 * validated server and OAuth URLs.
 */
using Syteto.Common.Validation;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using Http = Syteto.Common.DTO.Constants;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPMcpUserBasedAccessTokenDTO: CPTypeOAuth2AuthorizationCodeUIV2DTO
    {
        public CPMcpUserBasedAccessTokenDTO()
        {
            // Sets the type string at construction, so each new instance carries this provider
            // kind.
            Type = "mcp-user-based-access-token";
        }

        [Required]
        [StringValidation(RegExpression.SecureUrl)]
        public string McpServerUrl { get; set; }

        /// <summary>
        /// Optional, unlike the base type's, but a given value must still match SecureUrl.
        /// </summary>
        [StringValidation(RegExpression.SecureUrl)]
        public string OAuthUrl { get; set; }

        /// <summary>
        /// Has no validation attribute, unlike the two URL properties.
        /// </summary>
        public string Resource { get; set; }
    }
}
