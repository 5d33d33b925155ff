/*
 * Extends MFASetupDTO with an identifier serialized under the JSON name "identifier".
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.MFA;

public class AuthenticatorSetupDTO : MFASetupDTO
{
    [JsonPropertyName("identifier")]
    public string? Identifier { get; set; }
}
