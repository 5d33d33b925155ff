/*
 * Wraps one page of log streams, typed as the abstract base, with a total count and a StatusCode
 * that hides the ListDTO member and defaults to 200.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Stream;

[SwaggerTag("Log Stream", null!)]
[SwaggerSchema("Page of Log Streams")]
public class LogStreamListDTO : ListDTO
{
    [SwaggerSchema("Total number of Log Streams")]
    public int RecordsTotal { get; set; }

    [SwaggerSchema("Page of Log Streams")]
    public List<LogStreamDTO> LogStreams { get; set; } = null!;

    [SwaggerSchema("HTTP Status Code of the response")]
    public new int StatusCode { get; set; } = 200;
}
