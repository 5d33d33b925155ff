/*
 * Requires a match rule's Key when its Attribute is one of the three custom attributes listed
 * below; other attributes pass whatever their Key. The validated value itself is ignored, because
 * the rule is read from the context's ObjectInstance. This means the attribute only works on
 * properties of a TrustProviderMatchRuleDTO.
 */
using Syteto.Common.DTO.Tenant.TrustProvider;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation
{

    [AttributeUsage(AttributeTargets.Property)]
    public class MatchRuleKeyValidationAttribute() : ValidationAttribute
    {
        private readonly string[] _expectedAttributes = new string[]
        {
            "OidcCustom",
            "AwsAlbJwtCustom",
            "GcpIapJwtCustom"
        };

        protected override ValidationResult? IsValid(
            object? value,
            ValidationContext validationContext)
        {
            var rule = (TrustProviderMatchRuleDTO)validationContext.ObjectInstance;
            if (!_expectedAttributes.Contains(rule.Attribute))
            {
                return ValidationResult.Success;
            }
            if (string.IsNullOrEmpty(rule.Key))
            {
                return new ValidationResult("Match Rule Key is required");
            }
            return ValidationResult.Success;

        }

    }
}
