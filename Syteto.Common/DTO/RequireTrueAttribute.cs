using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.DTO;

/*
This attribute should be used on any bool properties that the client MUST be true for e.g. if you need the end user to confirm something
like the "I have read and agree to the terms and conditions" checkbox.
*/
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
public sealed class RequireTrueAttribute : ValidationAttribute
{
    /// <summary>
    /// Null and non-bool values fail too, so an omitted checkbox is rejected like false.
    /// </summary>
    public override bool IsValid(object value)
    {
        if (!(value is bool)) return false;
        return (bool)value;
    }
}
