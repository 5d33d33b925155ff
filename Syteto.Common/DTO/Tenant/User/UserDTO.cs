/*
 * Carries a user's full record: email, external ID, names, phone, role IDs with optional role
 * details, account flags, tags and tokens. The email is required and checked against the
 * RegExpression.Email pattern. First and last names are required and limited to 2 to 64
 * characters. The phone number has no Required attribute and is checked against the phone pattern.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.User;

public class UserDTO
{
    [Required]
    [DataType(DataType.EmailAddress)]
    [StringValidation(RegExpression.Email)]
    public string Email { get; set; }
    public Guid ExternalId { get; set; }
    public List<Guid> Roles { get; set; }
    public List<Role.RoleDTO> RolesDetails { get; set; }

    [Required]
    [StringLength(64, MinimumLength = 2)]
    public string FirstName { get; set; }

    [Required]
    [StringLength(64, MinimumLength = 2)]
    public string LastName { get; set; }

    [StringValidation(RegExpression.PhoneNumber)]
    public string PhoneNumber { get; set; }
    public DateTime CreatedAt { get; set; }
    public bool IsActive { get; set; }
    public bool TwoFactorEnabled { get; set; }
    public bool IsLocked { get; set; }
    public List<Workload.TagDTO> Tags { get; set; }
    public List<UserTokensDTO> UserTokens { get; set; }
}
