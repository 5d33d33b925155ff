/*
 * Pairs a resource set ID and entity name with read and write flags.
 */
using System;

namespace Syteto.Common.DTO.Tenant.User;

public class UserPermissionDTO
{
    public Guid ResourceSet { get; set; }
    public string Entity { get; set; }
    public bool Read { get; set; }
    public bool Write { get; set; }
}
