/*
 * Carries an integration's type, endpoint, sync schedule, last sync outcome and free-form JSON
 * configuration. Property attributes and a class-level validation attribute take part in ASP.NET
 * Core model validation.
 */
using System.Text.Json.Nodes;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using Syteto.Common.Validation;
using Microsoft.AspNetCore.Mvc;

namespace Syteto.Common.DTO.Tenant.Integration;

[SwaggerSchema("Integration details for 3rd party data used by Access Conditions")]
[SwaggerTag("Integration")]
[IntegrationDTOValidation]
[ModelBinder(Name="Integration")]
public class IntegrationDTO : AccessEntityDTO
{
    [Required]
    public string? Type { get; set; }

    [Required]
    [Range(300, 3600)]
    public int SyncFrequencySeconds { get; set; }

    public DateTime? LastSync { get; set; }

    public string?   LastSyncStatus { get; set; }

    [Required]
    public string?  Endpoint { get; set; }

    [Required]
    public JsonObject?      IntegrationJSON { get; set; }
    
    public int AccessConditionsCount { get; set; }
}
