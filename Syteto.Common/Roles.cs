/*
 * Two roles with explicit values 1 and 2, so zero names no role.
 */
namespace Syteto.Common
{
    public enum Roles
    {
        SuperAdmin = 1,
        Auditor = 2,
    }
}
