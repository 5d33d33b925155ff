/*
 * Extends the shared entity fields with a Resource Set ID that stays at
 * Common.Constants.DefaultResourceSet when not supplied.
 */
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant;

public class AccessEntityDTO : EntityDTO
{
    [Required]
    [SwaggerSchema(Format = "uuid", Description = "ID of the Resource Set in which this Access Entity exists")]
    public Guid ResourceSet { get; set; } = Common.Constants.DefaultResourceSet;
}
