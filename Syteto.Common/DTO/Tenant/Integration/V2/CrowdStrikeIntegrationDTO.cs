/*
 * OAuth integration variant whose constructor presets IntegrationType to "CrowdStrike" and which
 * adds an Audience value.
 */
namespace Syteto.Common.DTO.Tenant.Integration.V2;

public class CrowdStrikeIntegrationDTO : OAuthIntegrationDTO
{
    public CrowdStrikeIntegrationDTO()
    {
        IntegrationType = "CrowdStrike";
    }

    public string? Audience { get; set; }
}
