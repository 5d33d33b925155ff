/*
 * Reads and writes the CredentialProviderV2DTO family as JSON by choosing a concrete subtype from
 * the object's "type" string. Read parses a copy of the reader to peek at "type", then
 * deserializes the concrete type from the untouched original reader, so the object is read in full
 * once and the caller's reader ends after it. Write switches on the runtime type and serializes
 * the value as that concrete type. The strings in Read and the type cases in Write are kept as two
 * separate lists, so adding a provider type means adding it to both.
 */
using Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

#pragma warning disable CA1812 // Class is not used (it is being used, to support JSON deserialization)

internal class CredentialProviderV2DTOPolymorphicConverter : JsonConverter<CredentialProviderV2DTO>
{
    /// <summary>
    /// Claims the base type and every type assignable to it, so derived provider types also route
    /// through this converter.
    /// </summary>
    public override bool CanConvert(Type typeToConvert)
    {
        return typeof(CredentialProviderV2DTO).IsAssignableFrom(typeToConvert);
    }

    public override CredentialProviderV2DTO Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // Utf8JsonReader is a struct, so this assignment copies the reader's position; parsing the
        // copy below leaves reader itself on the StartObject token for the concrete
        // deserialization.
        Utf8JsonReader readerClone = reader;

        // Only an object can carry a "type" property; arrays, strings, numbers and null fail here
        // with a bare JsonException.
        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        using JsonDocument jsonObj = JsonDocument.ParseValue(ref readerClone);
        // TryGetProperty looks only at the root object's own properties and matches the name
        // exactly, so "Type", or a "type" nested inside another object, does not count.
        if (!jsonObj.RootElement.TryGetProperty("type", out JsonElement jsonElement))
        {
            throw new JsonException("Json does not contain element 'type'");
        }

        // GetString returns null for a JSON null, which matches no arm below and ends in the
        // unknown-type exception; a number or boolean "type" makes GetString throw instead.
        string typeVal = jsonElement.GetString();

        // Each value maps to exactly one concrete DTO, and the comparison is ordinal and
        // case-sensitive, so "ApiKey" is rejected. Deserialize consumes the whole object from the
        // original reader and leaves it on the object's EndObject token, as a converter's Read
        // must.
        return typeVal switch
        {
            "username-password" => JsonSerializer.Deserialize<CPTypeUsernamePasswordUIV2DTO>(ref reader, options),
            "apikey" => JsonSerializer.Deserialize<CPTypeApiKeyUIV2DTO>(ref reader, options),
            "syteto-access-token" => JsonSerializer.Deserialize<CPTypeSytetoAccessTokenV2DTO>(ref reader, options),
            "oauth-client-credential" => JsonSerializer.Deserialize<CPTypeOAuth2ClientCredentialsUIV2DTO>(ref reader, options),
            "oauth-authorization-code" => JsonSerializer.Deserialize<CPTypeOAuth2AuthorizationCodeUIV2DTO>(ref reader, options),
            "signed-jwt" => JsonSerializer.Deserialize<CPTypeJWTTokenV2DTO>(ref reader, options),
            "vaultClientToken" => JsonSerializer.Deserialize<CPTypeVaultClientTokenV2DTO>(ref reader, options),
            "claude-wif" => JsonSerializer.Deserialize<CPTypeClaudeWifV2DTO>(ref reader, options),
            "openai-wif" => JsonSerializer.Deserialize<CPTypeOpenAiWifV2DTO>(ref reader, options),
            "gcp-identity-federation" => JsonSerializer.Deserialize<CPTypeGoogleWorkflowIDFederationV2DTO>(ref reader, options),
            "azure-entra-federation" => JsonSerializer.Deserialize<CPTypeAzureEntraFederationV2DTO>(ref reader, options),
            "azure-key-vault-value" => JsonSerializer.Deserialize<CPTypeAzureKeyVaultValueDTO>(ref reader, options),
            "aws-sts-oidc" => JsonSerializer.Deserialize<CPAwsStsV2DTO>(ref reader, options),
            "gitlab-managed-account" => JsonSerializer.Deserialize<CPGitLabManagedAccountDTO>(ref reader, options),
            "oidc-id-token" => JsonSerializer.Deserialize<CPTypeOidcIdTokenDTO>(ref reader, options),
            "aws-secret-manager-value" => JsonSerializer.Deserialize<CPTypeAwsSecretManagerValueDTO>(ref reader, options),
            "jwt-svid-token" => JsonSerializer.Deserialize<CPTypeJwtSvidTokenDTO>(ref reader, options),
            "mcp-user-based-access-token" => JsonSerializer.Deserialize<CPMcpUserBasedAccessTokenDTO>(ref reader, options),
            "x509svid" => JsonSerializer.Deserialize<CPTypeX509SvidDTO>(ref reader, options),
            "mcp-ema-token" => JsonSerializer.Deserialize<CPMcpEmaDTO>(ref reader, options),
            _ => throw new JsonException("Unknown CredentialProvider Type value"),
        };
    }

    public override void Write(
        Utf8JsonWriter writer,
        CredentialProviderV2DTO value,
        JsonSerializerOptions options)
    {
        // Casting each case to its concrete type makes Serialize work with that type as its
        // generic argument rather than the declared base type; the value is still the same
        // instance.
        switch (value)
        {
            case CPTypeUsernamePasswordUIV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeUsernamePasswordUIV2DTO, options);
                break;
            case CPTypeApiKeyUIV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeApiKeyUIV2DTO, options);
                break;
            case CPTypeSytetoAccessTokenV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeSytetoAccessTokenV2DTO, options);
                break;
            case CPTypeOAuth2ClientCredentialsUIV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeOAuth2ClientCredentialsUIV2DTO, options);
                break;
            // The cases here are not in the same order as the strings in Read; the order only
            // matters if one provider type derives from another, since the first matching case
            // wins.
            case CPMcpUserBasedAccessTokenDTO:
                JsonSerializer.Serialize(writer, value as CPMcpUserBasedAccessTokenDTO, options);
                break;
            case CPTypeOAuth2AuthorizationCodeUIV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeOAuth2AuthorizationCodeUIV2DTO, options);
                break;
            case CPTypeJWTTokenV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeJWTTokenV2DTO, options);
                break;
            case CPTypeVaultClientTokenV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeVaultClientTokenV2DTO, options);
                break;
            case CPTypeGoogleWorkflowIDFederationV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeGoogleWorkflowIDFederationV2DTO, options);
                break;
            case CPTypeClaudeWifV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeClaudeWifV2DTO, options);
                break;
            case CPTypeOpenAiWifV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeOpenAiWifV2DTO, options);
                break;
            case CPTypeAzureEntraFederationV2DTO:
                JsonSerializer.Serialize(writer, value as CPTypeAzureEntraFederationV2DTO, options);
                break;
            case CPTypeAzureKeyVaultValueDTO:
                JsonSerializer.Serialize(writer, value as CPTypeAzureKeyVaultValueDTO, options);
                break;
            case CPAwsStsV2DTO:
                JsonSerializer.Serialize(writer, value as CPAwsStsV2DTO, options);
                break;
            case CPGitLabManagedAccountDTO:
                JsonSerializer.Serialize(writer, value as CPGitLabManagedAccountDTO, options);
                break;
            case CPTypeOidcIdTokenDTO:
                JsonSerializer.Serialize(writer, value as CPTypeOidcIdTokenDTO, options);
                break;
            case CPTypeAwsSecretManagerValueDTO:
                JsonSerializer.Serialize(writer, value as CPTypeAwsSecretManagerValueDTO, options);
                break;
            case CPTypeJwtSvidTokenDTO:
                JsonSerializer.Serialize(writer, value as CPTypeJwtSvidTokenDTO, options);
                break;
            case CPTypeX509SvidDTO:
                JsonSerializer.Serialize(writer, value as CPTypeX509SvidDTO, options);
                break;
            case CPMcpEmaDTO:
                JsonSerializer.Serialize(writer, value as CPMcpEmaDTO, options);
                break;
            default:
                break;
        }
    }
}
