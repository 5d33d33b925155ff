/*
 * Integration-backed access condition; the constructor sets its type string, plus serverless and
 * connected-cluster flags.
 */
namespace Syteto.Common.DTO.Tenant.AccessCondition.V2;

public class WizAccessConditionDTO : AccessConditionV2DTO
{
    public WizAccessConditionDTO() => IntegrationType = "WizIntegrationApi";

    public bool Serverless { get; set; }
    public bool ContainerClusterConnected { get; set; }
}
