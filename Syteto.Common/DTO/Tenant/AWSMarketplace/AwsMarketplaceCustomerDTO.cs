/*
 * Holds a customer's account and customer identifiers, a product code and an entitlement flag;
 * every string may be null.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.AWSMarketplace;

public class AwsMarketplaceCustomerDTO
{
    public string? CustomerAwsAccountId { get; set; }
    public string? CustomerIdentifier { get; set; }
    public string? ProductCode { get; set; }
    public bool EntitlementStatus { get; set; }
}
