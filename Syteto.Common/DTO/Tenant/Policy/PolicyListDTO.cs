/*
 * One page of access policies in their expanded PolicyExternalDTO form, together with the overall
 * record count and a status code that starts at 200.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Policy;

[SwaggerSchema("Page of Access Policies")]
[SwaggerTag("Access Policy")]
public class PolicyListDTO : ListDTO
{
    [SwaggerSchema("Total number of Access Policies")]
    public int RecordsTotal { get; set; }
    [SwaggerSchema("HTTP Status Code of the response")] 
    public int StatusCode { get; set; } = 200;

    [SwaggerSchema("Page of Access Policies")]
    public List<PolicyExternalDTO>? AccessPolicies { get; set; }
}
