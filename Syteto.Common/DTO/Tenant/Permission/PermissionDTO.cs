/*
 * Describes read and write rights on one named permission target and derives a text access level
 * from them. AccessLevel is computed on each read, so it appears in serialized output but has no
 * setter to receive input.
 */
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Permission;

[SwaggerSchema("Individual Permission details")]
[SwaggerTag("Role")]
public class PermissionDTO
{
    [SwaggerSchema("Name of the Permission Target")]
    public string? Name { get; set; }
    [SwaggerSchema("True if this permission allows access to Read the Permission Target, False otherwise")]
    public bool Read { get; set; }
    [SwaggerSchema("True if this permission allows access to Write the Permission Target, False otherwise")]
    public bool Write { get; set; }
    [SwaggerSchema("True if this permission allows access to Write the Permission Target, False otherwise")]
    public bool IsWritable { get; set; }
    [SwaggerSchema("True if this permission allows access to Read the Permission Target, False otherwise")]
    public bool IsReadable { get; set; }
    [SwaggerSchema("Description of the Permission level")]
    public string AccessLevel
    {
        get
        {
            if (Read && Write)
            {
                return "readWrite";
            }
            else if (Read && !Write)
            {
                return "readOnly";
            }
            else
            {
                return "noAccess";
            }
        }
    }
}
