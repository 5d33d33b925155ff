/*
 * Describes the metadata of one authorization event for JSON output. The camel-case names are
 * fixed by attributes, so they hold whatever naming policy the serializer uses.
 */
using System;
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Tenant.AuthorizationEvent;

[SwaggerSchema("Metadata DTO for an individual Syteto Access Authorization Event")]
[SwaggerTag("Access Authorization Event")]
public class AuthorizationEventDataMetaDTO
{
    [SwaggerSchema("Remote Client IP Address of the Access Authorization Request")]
    [JsonPropertyName("clientIP")]
    public string? ClientIP { get; set; }

    [SwaggerSchema("Timestamp of the Access Authorization Request")]
    [JsonPropertyName("timestamp")]
    public DateTime Timestamp { get; set; }

    [SwaggerSchema("Event Type of the Access Authorization Request")]
    [JsonPropertyName("eventType")]
    public string? EventType { get; set; }

    [SwaggerSchema("Unique ID of the Access Authorization Event")]
    [JsonPropertyName("eventId")]
    public Guid EventID { get; set; }

    [SwaggerSchema("Context ID of the Access Authorization Events for a single Access Authorization Request")]
    [JsonPropertyName("contextId")]
    public Guid ContextID { get; set; }

    /// <summary>
    /// Guid.Empty is the default for Guid, so an event that never had a directive set omits the
    /// directiveId key entirely.
    /// </summary>
    [SwaggerSchema("Directive ID of the Access Authorization Event (if available)")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    [JsonPropertyName("directiveId")]
    public Guid DirectiveID { get; set; }

    [SwaggerSchema("Severity of the Access Authorization Event (e.g. Info, Warning, Error)")]
    [JsonPropertyName("severity")]
    public string? Severity { get; set; }

    /// <summary>
    /// Starts at Constants.DefaultResourceSet, so an instance that never sets it still names a
    /// resource set instead of Guid.Empty. Unlike DirectiveID, it has no ignore condition.
    /// </summary>
    [SwaggerSchema("Resource Set ID of the Access Authorization Event")]
    [JsonPropertyName("resourceSetId")]
    public Guid ResourceSetId { get; set; } = Constants.DefaultResourceSet;
}
