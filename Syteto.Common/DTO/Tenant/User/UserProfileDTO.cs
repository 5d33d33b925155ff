/*
 * Carries the profile data a user views and edits: names of 2 to 64 characters, a phone number of
 * at most 32 characters, email, API base URL, tokens, role names, resource sets and MFA state.
 * Only the two names are marked Required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Syteto.Common.DTO.Tenant.ResourceSet;
using Syteto.Common.Validation;

namespace Syteto.Common.DTO.Tenant.User;

public class UserProfileDTO
{
    public Guid ExternalId { get; set; }

    [Required]
    [Display(Name = "First Name")]
    [StringLength(64, MinimumLength = 2)]
    public string FirstName { get; set; }

    [Required]
    [Display(Name = "Last Name")]
    [StringLength(64, MinimumLength = 2)]
    public string LastName { get; set; }

    [Display(Name = "Phone Number")]
    [StringLength(32, MinimumLength = 0)]
    [StringValidation(RegExpression.PhoneNumber)]
    public string PhoneNumber { get; set; }

    [Display(Name = "API Base URL")]
    public string ApiURL { get; set; }

    /// <summary>
    /// Email on the profile is capped at 256 characters, while UserDTO sets no length.
    /// </summary>
    [Display(Name = "Email")]
    [StringLength(256, MinimumLength = 0)]
    [StringValidation(RegExpression.Email)]
    public string Email { get; set; }

    public List<UserTokensDTO> UserTokens { get; set; }
    
    public bool TwoFactorEnabled { get; set; }
    public IEnumerable<string> RoleNames { get; set; }
    public IEnumerable<ResourceSetDTO> ResourceSets { get; set; }
    public bool MfaSetupRequired { get; set; }
    /// <summary>
    /// JsonIgnore keeps the lock state out of JSON in both directions, so it is neither sent to
    /// clients nor accepted from them.
    /// </summary>
    [JsonIgnore]
    public bool IsLocked { get; set; }
}
