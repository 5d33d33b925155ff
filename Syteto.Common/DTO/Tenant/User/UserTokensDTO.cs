/*
 * Describes one user token: its ID, name, verification flag and creation time.
 */
using System;

namespace Syteto.Common.DTO.Tenant.User;

public class UserTokensDTO
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public bool Verified { get; set; }
    public DateTime CreatedAt { get; set; }
}
