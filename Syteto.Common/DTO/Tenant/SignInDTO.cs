/*
 * Sign-in credentials: both fields are required and Email must pass EmailAddress validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO.Tenant;

public class SignInDTO
{
    [Required]
    [DataType(DataType.EmailAddress)]
    [System.ComponentModel.DataAnnotations.EmailAddress]
    public string Email { get; set; }

    [Required]
    public string Password { get; set; }
}
