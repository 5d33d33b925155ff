/*
 * Carries user fields for a partial update. IsActive is nullable, so an absent value differs from
 * false.
 */
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.User;

public class UserPatchDTO
{
    [StringValidation(RegExpression.Email)]
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }

    [StringValidation(RegExpression.PhoneNumber)]
    public string PhoneNumber { get; set; }
    public bool? IsActive { get; set; }
}
