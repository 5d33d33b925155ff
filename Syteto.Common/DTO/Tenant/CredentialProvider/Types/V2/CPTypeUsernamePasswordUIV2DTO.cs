/*
 * Holds a username/password credential provider; the constructor sets Type to "username-password"
 * to match the base discriminator.
 */
using Syteto.Common.Validation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;

public class CPTypeUsernamePasswordUIV2DTO : CredentialProviderV2DTO
{
        public CPTypeUsernamePasswordUIV2DTO()
        {
            Type = "username-password";
        }

        [Required]
        [SwaggerSchema("Username")]
        [DisplayName("Username")]
        public string? Username { get; set; }

        /// <summary>
        /// Checked by RequiredIfNew rather than [Required], unlike Username; PasswordPropertyText
        /// marks it as a password in UI metadata.
        /// </summary>
        [RequiredIfNew]
        [SwaggerSchema("Password. Set to null on updates if not wish to change it")]
        [DisplayName("Password")]
        [PasswordPropertyText(true)]
        public string? Password { get; set; }
}
