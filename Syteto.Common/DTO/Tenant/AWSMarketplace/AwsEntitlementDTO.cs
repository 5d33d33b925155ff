/*
 * Carries an entitlement flag and an optional expiry time, null when none is set.
 */
using System;
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.AWSMarketplace;

public class AwsEntitlementDTO
{
    public bool EntitlementStatus { get; set; }
    public DateTime? ExpirationDate { get; set; }
}
