/*
 * Base MFA setup payload of an id and a key. The JsonDerivedType registration lets an
 * AuthenticatorSetupDTO held as this base type still serialize its identifier.
 */
using System.Text.Json.Serialization;

namespace Syteto.Common.DTO.Tenant.MFA;

[JsonDerivedType(typeof(AuthenticatorSetupDTO))]
public class MFASetupDTO
{
    [JsonPropertyName("id")]
    public Guid Id { get; set; }
    [JsonPropertyName("key")]
    public string? Key { get; set; }
}
