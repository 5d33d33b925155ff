/*
 * Holds the fields of an OAuth token request that authenticates with a client assertion. The JSON
 * keys are snake_case (client_id, client_assertion_type, grant_type) while the C# properties are
 * PascalCase, and none of the fields has a default.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.EdgeController.Azure;

public class AccessTokenRequestDTO
{
    [JsonPropertyName("client_id")]
    public string ClientId { get; set; }

    [JsonPropertyName("scope")]
    public string Scope { get; set; }

    [JsonPropertyName("client_assertion_type")]
    public string ClientAssertionType { get; set; }

    [JsonPropertyName("client_assertion")]
    public string ClientAssertion { get; set; }

    [JsonPropertyName("grant_type")]
    public string GrantType { get; set; }
} //AccessTokenRequestDTO
