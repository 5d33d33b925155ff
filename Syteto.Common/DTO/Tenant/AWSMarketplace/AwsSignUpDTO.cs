/*
 * Binds the form field named x-amzn-marketplace-token to a nullable string.
 */
using Microsoft.AspNetCore.Mvc;

namespace Syteto.Common.DTO.Tenant.AWSMarketplace;

public class AwsSignUpDTO
{
    [FromForm(Name = "x-amzn-marketplace-token")]
    public string? AwsMarketplaceToken { get; set; }
}
