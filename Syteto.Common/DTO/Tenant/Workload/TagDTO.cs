/*
 * Key/value tag used in entity tag lists; both parts are required, so a tag missing either fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.Workload;


[SwaggerSchema("Syteto Entity Tag Details")]
public class TagDTO
{
    [Required]
    [SwaggerSchema("Tag Key")]
    public string Key { get; set; }

    [Required]
    [SwaggerSchema("Tag Key Value")]
    public string Value { get; set; }
}
