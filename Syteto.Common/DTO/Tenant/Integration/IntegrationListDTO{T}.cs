/*
 * Generic page of integrations in which T picks the element shape, so one wrapper serves several
 * integration DTOs. It adds a total count and a status code that starts at 200 on top of ListDTO.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Integration;

[SwaggerSchema("Page of Integrations")]
[SwaggerTag("Integration")]
public class IntegrationListDTO<T> : ListDTO where T : class
{
    [SwaggerSchema("Total number of Integrations")]
    public int RecordsTotal { get; set; }
    [SwaggerSchema("Page of Integrations")]
    public List<T>? Integrations { get; set; }
    [SwaggerSchema("HTTP Status Code of the response")] 
    public int StatusCode { get; set; } = 200;
}
