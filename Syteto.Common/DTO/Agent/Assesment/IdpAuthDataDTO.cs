/*
 * Holds a userIdentifier JSON field, which SwaggerIgnore hides from the generated API schema.
 */
using System.Text.Json.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace Syteto.Common.DTO.Agent.Assesment;

public class IdpAuthDataDTO
{
    [JsonPropertyName("userIdentifier")]
    [SwaggerIgnore]
    public string? UserIdentifier { get; set; } = null!;
}
