/*
 * Device-match access condition; the constructor sets its type string, and flags choose which
 * device attributes are matched and whether restricted mode is prevented.
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class CrowdStrikeAccessConditionDTO : AccessConditionV2DTO
{
    public CrowdStrikeAccessConditionDTO() => IntegrationType = "CrowdStrike";

    public bool MatchLocalIP { get; set; }
    public bool MatchHostname { get; set; }
    public bool MatchMacAddress { get; set; }
    public bool MatchSerialNumber { get; set; }
    public bool PreventRestrictedFunctionalityMode { get; set; }

}
