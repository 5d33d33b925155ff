/*
 * OAuth client settings for an integration's API, holding either a plain client secret or the id
 * of an encrypted one.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.Integration;

public class IntegrationOAuthApiConfigDTO
{
    public string? TokenUrl { get; set; }
    public string? ClientId { get; set; }
    /// <summary>
    /// Left out of serialized JSON while null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? ClientSecret { get; set; }
    
    /// <summary>
    /// Guid.Empty is the default, so this id is left out of the JSON until a real one is assigned.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public Guid EncryptedClientSecretId { get; set; }

    public string? Audience { get; set; }
}
