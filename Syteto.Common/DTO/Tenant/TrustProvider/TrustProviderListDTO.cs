/*
 * Wraps one page of trust providers, held as TrustProviderDTO, with a total count and a StatusCode
 * that hides the ListDTO member and defaults to 200.
 */
using Syteto.Common.DTO.Tenant.TrustProvider;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.TrustProvider;

[SwaggerTag("Trust Provider", null!)]
[SwaggerSchema("Page of Trust Providers")]
public class TrustProviderListDTO : ListDTO
{
    [SwaggerSchema("Total number of Trust Providers")]
    public int RecordsTotal { get; set; }

    [SwaggerSchema("Page of Trust Providers")]
    public List<TrustProviderDTO> TrustProviders { get; set; } = null!;

    [SwaggerSchema("HTTP Status Code of the response")]
    public new int StatusCode { get; set; } = 200;
}
