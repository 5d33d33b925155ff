/*
 * Reads and writes the SSOIdentityProviderDTO family, choosing between a SAML and an OIDC provider
 * DTO from the object's "type" string. Read peeks at "type" through a copy of the reader and
 * deserializes the chosen DTO from the original reader; Write serializes the value as its runtime
 * type.
 */
using Syteto.Common.DTO.Tenant.IdentityProvider;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

#pragma warning disable CA1812 // Class is not used (it is being used, to support JSON deserialization)

internal class SSOIdentityProviderDTOPolymorphicConverter : JsonConverter<SSOIdentityProviderDTO>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return typeof(SSOIdentityProviderDTO).IsAssignableFrom(typeToConvert);
    }

    public override SSOIdentityProviderDTO Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        Utf8JsonReader readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        // An object without a "type" property is read as "SAMLv2", so stored objects that lack the
        // property still load as SAML providers.
        string typeVal = "SAMLv2"; //Default Value, if missing type in tenant
        // The using block disposes the parsed document before deserialization, since only the
        // extracted string is needed afterwards.
        using (JsonDocument jsonObj = JsonDocument.ParseValue(ref readerClone))
        {
            if (jsonObj.RootElement.TryGetProperty("type", out JsonElement jsonElement))
            {
                typeVal = jsonElement.GetString()!;
            }
        }

        // Matching is ordinal and case-sensitive; a "type" of JSON null yields null, which reaches
        // the throwing arm.
        return typeVal switch
        {
            "SAMLv2" => JsonSerializer.Deserialize<SamlIdentityProviderDTO>(ref reader, options)!,
            "OIDCv1" => JsonSerializer.Deserialize<OidcIdentityProviderDTO>(ref reader, options)!,
            _ => throw new JsonException("Unknown SSO Identity Provider Type value"),
        };
    }

    public override void Write(
        Utf8JsonWriter writer,
        SSOIdentityProviderDTO value,
        JsonSerializerOptions options)
    {
        switch (value)
        {
            case SamlIdentityProviderDTO:
                JsonSerializer.Serialize(writer, value as SamlIdentityProviderDTO, options);
                break;
            case OidcIdentityProviderDTO:
                JsonSerializer.Serialize(writer, value as OidcIdentityProviderDTO, options);
                break;
            default:
                break;
        }
    }
}
