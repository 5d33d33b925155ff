/*
 * Checks the templated fields of credential provider DTOs. A companion type string marks each
 * field as either a literal or a dynamic ${...} template. ValidateField checks one field,
 * ValidateClaim and ValidateClaims apply it to JWT claims, and the two Validate overloads pick
 * fields by DTO type. Checks are chained with ??, so each method returns the first failure or null
 * when all pass.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using Syteto.Common.DTO.Tenant.CredentialProvider;
using Syteto.Common.DTO.Tenant.CredentialProvider.Types;
using Syteto.Common.DTO.Tenant.CredentialProvider.Types.V2;
using Syteto.Common.Utils;

namespace Syteto.Common.Validation;

public static partial class TemplateParameterValidator
{
    private const string SubjectFieldName = "Subject";

    /// <summary>
    /// Matches one ${...} placeholder whose body is one or more word characters, backslashes,
    /// hyphens, underscores, dots, brackets, quotes, colons or slashes. Spaces and nested braces do
    /// not match.
    /// </summary>
    [GeneratedRegex(@"\$\{[\\\w\-_.\[\]'\"":/]+\}")]
    private static partial Regex TemplateVariableRegex();

    public static ValidationResult? ValidateField(string name, string value, string? type)
    {
        // A null type counts as literal, and case is ignored after trimming, so " Dynamic " is
        // accepted. Any other type skips both branches and passes.
        type = (type ?? "literal").Trim();

        if (string.Equals(type, "literal", StringComparison.OrdinalIgnoreCase))
        {
            // Null or empty literal values pass.
            if (!string.IsNullOrEmpty(value) && value.Contains("${", StringComparison.Ordinal))
            {
                return new ValidationResult($"Field '{name}' cannot contain dynamic template syntax '${{...}}' when configured as literal.");
            }
        }
        else if (string.Equals(type, "dynamic", StringComparison.OrdinalIgnoreCase))
        {
            if (string.IsNullOrEmpty(value))
            {
                return new ValidationResult($"Field '{name}' must contain a valid template expression '${{...}}' when configured as dynamic.");
            }

            if (value.Contains("${", StringComparison.Ordinal))
            {
                // At least one placeholder must be well formed, and no stray "${" may remain once
                // all matches are removed. For example, "${a} and ${b c}" leaves " and ${b c}" and
                // fails. Text outside placeholders, as in "pre-${x}", is allowed.
                if (!TemplateVariableRegex().IsMatch(value) ||
                    TemplateVariableRegex().Replace(value, string.Empty).Contains("${", StringComparison.Ordinal))
                {
                    return new ValidationResult($"Field '{name}' has invalid template expression syntax.");
                }
            }
            else
            {
                return new ValidationResult($"Field '{name}' must contain a valid template expression '${{...}}' when configured as dynamic.");
            }
        }

        return null;
    }

    public static ValidationResult? ValidateClaim(JWTClaimDTO? claim)
    {
        if (claim == null)
        {
            return null;
        }

        // Claims with no key are reported under the generic field name.
        var claimFieldName = string.IsNullOrEmpty(claim.Key) ? "CustomClaim" : $"CustomClaim '{claim.Key}'";

        return ValidateField(claimFieldName, claim.Value, claim.ValueType);
    }

    public static ValidationResult? ValidateClaims(IEnumerable<JWTClaimDTO>? claims)
    {
        if (claims == null)
        {
            return null;
        }

        // Stops at the first invalid claim. Null entries pass because ValidateClaim returns null
        // for them.
        foreach (var claim in claims)
        {
            var result = ValidateClaim(claim);
            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    public static ValidationResult? Validate(CredentialProviderV2DTO? model)
    {
        if (model == null)
        {
            return null;
        }

        // Subject is checked before the type-specific fields, so only the earliest failure is
        // returned.
        return model switch
        {
            CPTypeOidcIdTokenDTO t => ValidateField(SubjectFieldName, t.Subject, t.SubjectType)
                // Validate configured audience
                ?? ValidateField("Audience", t.Audience, t.AudienceType)
                // Validate configured claims
                ?? ValidateClaims(t.CustomClaimNames),
            CPTypeJwtSvidTokenDTO t => ValidateField(SubjectFieldName, t.Subject, t.SubjectType)
                // Validate configured audience
                ?? ValidateField("Audience", t.Audience, t.AudienceType)
                // Validate configured claims
                ?? ValidateClaims(t.CustomClaimNames),
            CPTypeX509SvidDTO t => ValidateField(SubjectFieldName, t.Subject, t.SubjectType)
                // Validate configured spiffe id
                ?? ValidateField("SpiffeId", t.SpiffeId, t.SpiffeIdType),
            CPTypeVaultClientTokenV2DTO t => ValidateField(SubjectFieldName, t.Subject, t.SubjectType)
                // Validate configured claims
                ?? ValidateClaims(t.CustomClaimNames),
            _ => null, // Ignored types don't have any templated fields
        };
    }

    public static ValidationResult? Validate(CredentialProviderDTO? model)
    {
        if (model == null ||
            string.IsNullOrWhiteSpace(model.ProviderDetailJSON))
        {
            return null;
        }

        // Only a vaultClientToken whose JSON parses and has a JWTConfig is checked. JSON that does
        // not parse is treated as valid.
        if (model.Type == "vaultClientToken" &&
            model.ProviderDetailJSON.TryParseJson<CPTypeVaultClientTokenDTO>(out var vaultToken) &&
            vaultToken?.JWTConfig != null)
        {
            return ValidateField(SubjectFieldName, vaultToken.JWTConfig.Subject, vaultToken.JWTConfig.SubjectType) ??
                ValidateClaims(vaultToken.JWTConfig.CustomClaimNames);
        }

        return null;
    }
}
