/*
 * Reads and writes CredentialProviderIntegrationDTO values as their concrete subtypes, chosen by
 * the object's "type" property. Unlike the string switches in the other converters, the
 * discriminator is parsed into the CredentialProviderIntegrationType enum, and the switch runs on
 * that enum value. Read works on a copy of the reader to find and parse the discriminator, then
 * deserializes from the original reader with the same options. Write serializes the value as its
 * runtime subtype.
 */
using Syteto.Common.DTO.Tenant.CredentialProviderIntegration;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syteto.Common.Json.Converters;

public class CredentialProviderIntegrationDTOPolymorphicConverter : JsonConverter<CredentialProviderIntegrationDTO>
{
    public override bool CanConvert(Type typeToConvert) => typeof(CredentialProviderIntegrationDTO).IsAssignableFrom(typeToConvert);

    public override CredentialProviderIntegrationDTO Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Make a copy of the reader to peek at the given Json without forwarding the original reader
        var readerClone = reader;

        if (readerClone.TokenType != JsonTokenType.StartObject)
        {
            throw new JsonException();
        }

        using var document = JsonDocument.ParseValue(ref readerClone);

        if (!document.RootElement.TryGetProperty("type", out var typeProperty))
        {
            throw new JsonException("Json does not contain element 'type'");
        }

        // ToString returns the raw text of the value, so both a member name such as "GitLab" and a
        // numeric string can parse. Name matching is case-sensitive, and a JSON null gives an
        // empty string, which fails to parse and throws.
        if (!Enum.TryParse(typeProperty.ToString(), out CredentialProviderIntegrationType credentialProviderIntegrationType))
        {
            throw new JsonException("Unknown CredentialProviderIntegration Type value");
        }

        // A parsed value with no arm, such as an undefined number, throws JsonException.
        return credentialProviderIntegrationType switch
        {
            CredentialProviderIntegrationType.GitLab => 
                JsonSerializer.Deserialize<GitLabCredentialProviderIntegrationDTO>(ref reader, options),
            CredentialProviderIntegrationType.AwsIamRole => 
                JsonSerializer.Deserialize<AwsIamRoleCpiDTO>(ref reader, options),
            CredentialProviderIntegrationType.AzureEntraFederation => 
                JsonSerializer.Deserialize<AzureEntraFederationCredentialProviderIntegrationDTO>(ref reader, options),
            _ => throw new JsonException("Unknown CredentialProviderIntegration Type value"),
        };
    }

    public override void Write(Utf8JsonWriter writer, CredentialProviderIntegrationDTO value, JsonSerializerOptions options)
    {
        // A subtype not listed here falls through, and nothing is written.
        switch (value)
        {
            case GitLabCredentialProviderIntegrationDTO gitLab:
                JsonSerializer.Serialize(writer, gitLab, options);
                break;
            case AwsIamRoleCpiDTO awsIam:
                JsonSerializer.Serialize(writer, awsIam, options);
                break;
            case AzureEntraFederationCredentialProviderIntegrationDTO azureEntraFed:
                JsonSerializer.Serialize(writer, azureEntraFed, options);
                break;
        }
    }
}
