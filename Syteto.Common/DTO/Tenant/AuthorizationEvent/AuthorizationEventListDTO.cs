/*
 * Carries one page of authorization events for a list response. It adds a status code, a total
 * count and the page's events to the ListDTO base.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.AuthorizationEvent;

[SwaggerSchema("Page of Syteto Access Authorization Events")]
[SwaggerTag("Access Authorization Event")]
public class AuthorizationEventListDTO : ListDTO
{
    [SwaggerSchema("HTTP Status Code of the response")]
    [JsonPropertyName("statusCode")]
    public int StatusCode { get; set; } = 200;

    [SwaggerSchema("Total number of Syteto Audit Logs")]
    [JsonPropertyName("recordsTotal")]
    public int RecordsTotal { get; set; }

    [SwaggerSchema("Page of Syteto Access Authorization Events")]
    [JsonPropertyName("authorizationEvents")]
    public List<AuthorizationEventDTO>? AuthorizationEvents { get; set; }
}
