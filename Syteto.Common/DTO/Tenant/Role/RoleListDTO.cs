/*
 * Wraps one page of roles with a total record count and a status code.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Role;

[SwaggerTag("Role", null!)]
[SwaggerSchema("Page of Roles")]
public class RoleListDTO : ListDTO
{
    [SwaggerSchema("Total number of Roles")]
    public int RecordsTotal { get; set; }

    [SwaggerSchema("Page of Roles")]
    public List<RoleDTO> Roles { get; set; } = null!;

    /// <summary>
    /// The new modifier hides the ListDTO member, so this default of 200 applies only when accessed
    /// through RoleListDTO.
    /// </summary>
    [SwaggerSchema("HTTP Status Code of the response")]
    public new int StatusCode { get; set; } = 200;
}
