/*
 * Describes one page of integrations for the API schema, with the full record count kept apart
 * from the page's items.
 */
using System.Collections.Generic;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Integration;

[SwaggerSchema("Page of Integrations")]
[SwaggerTag("Integration")]
public class IntegrationListDTO : ListDTO
{
    /// <summary>
    /// Counts all matching integrations, not just the ones in this page.
    /// </summary>
    [SwaggerSchema("Total number of Integrations")]
    public int RecordsTotal { get; set; }

    [SwaggerSchema("Page of Integrations")]
    public List<IntegrationDTO> Integrations { get; set; }

    /// <summary>
    /// Stays 200 unless the code that builds the page sets another value.
    /// </summary>
    [SwaggerSchema("HTTP Status Code of the response")]
    public int StatusCode { get; set; } = 200;
}
