/*
 * Request body carrying only the code string submitted to verify an MFA method.
 */
namespace Syteto.Common.DTO.Tenant.MFA;

public class VerifyMFADTO
{
    public string? Code { get; set; }
}
