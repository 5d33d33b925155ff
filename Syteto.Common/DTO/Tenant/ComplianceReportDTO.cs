/*
 * Bundles a paged policy list with two settings reporting access-condition and trust-provider
 * compliance.
 */
using Syteto.Common.DTO.Tenant.Policy.v2;

namespace Syteto.Common.DTO.Tenant;

public class ComplianceReportDTO
{
    public ListDTO<GetPolicyDTO> Policies { get; set; }
    public SettingDTO AccessConditionCompliance { get; set; }
    public SettingDTO TrustProviderCompliance { get; set; }
}
