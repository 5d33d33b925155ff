/*
 * Username and password input that is checked by data-annotation attributes before use.
 */
using Syteto.Common.Validation;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.CredentialProvider.Types
{
    public class CPTypeUsernamePasswordUIDTO
    {
        [Required]
        [DisplayName("Username")]
        public string Username { get; set; }

        /// <summary>
        /// Whether Password is needed depends on the project's RequiredIfNew rule.
        /// PasswordPropertyText(true) flags the value as a password for UI tooling that honors it.
        /// </summary>
        [RequiredIfNew]
        [DisplayName("Password")]
        [PasswordPropertyText(true)]
        public string Password { get; set; }
    }
}
