/*
 * Sets Type to "syteto-access-token" in the constructor. It requires an audience, a role ID and a
 * bounded token lifetime, and optionally takes an absolute refresh-token lifetime.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2
{
    public class CPTypeSytetoAccessTokenV2DTO : CredentialProviderV2DTO
    {
        public CPTypeSytetoAccessTokenV2DTO()
        {
            Type = "syteto-access-token";
        }

        [Required(ErrorMessageResourceName = "Audience_RequiredErrorMessage", ErrorMessageResourceType = typeof(Syteto.Strings.Tenant.CredentialProviderValidation))]
        [SwaggerSchema("Audience for the access token", Format = "your_tenant_id.api.syteto.example")]
        [DisplayName("Audience")]
        public string Audience { get; set; }

        /// <summary>
        /// Being a nullable Guid lets Required detect an omitted role ID, which would otherwise
        /// bind as a default value.
        /// </summary>
        [Required]
        [SwaggerSchema("Syteto Role Id", Format = "uuid")]
        [DisplayName("Role Id")]
        public Guid? RoleId { get; set; }

        /// <summary>
        /// Null fails Required and out-of-range values fail Range. For example, 100 fails, while
        /// 3600 passes.
        /// </summary>
        [Required]
        [SwaggerSchema("Access token lifetime (in seconds)")]
        [DisplayName("Access Token Lifetime")]
        [Range(300, 43200, ErrorMessage = "Lifetime must be between 300 seconds (5 minutes) and 43200 seconds (12 hours)")]
        public int? LifetimeInSeconds { get; set; }

        /// <summary>
        /// Per the schema text, any non-null value turns on refresh token support. No range is
        /// declared on it.
        /// </summary>
        [SwaggerSchema("Absolute Lifetime of the Refresh Token. Setting a value indicates Refresh Token Support will be enabled.")]
        [DisplayName("Absolute Token Lifetime")]
        public int? AbsoluteTokenLifetime { get; set; }
    }
}
