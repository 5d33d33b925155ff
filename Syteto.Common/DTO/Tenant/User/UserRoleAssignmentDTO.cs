/*
 * Carries a set of role names, given by name rather than by ID.
 */
using System.Collections.Generic;

namespace Syteto.Common.DTO.Tenant.User;

public class UserRoleAssignmentDTO
{
    public IEnumerable<string> RoleNames { get; set; }
}
