/*
 * Key set document whose JSON "keys" array holds the individual web keys.
 */
using System.Text.Json.Serialization;
#nullable disable

namespace Syteto.Common.DTO.IdentityServer;

public class JsonWebKeysDTO
{
    [JsonPropertyName("keys")]
    public JsonWebKeyDTO[] Keys { get; set; }
}
