/*
 * Request body carrying only the type string of an MFA method to add.
 */
namespace Syteto.Common.DTO.Tenant.MFA;

public class AddMFADTO
{
    public string? Type { get; set; }
}
