/*
 * Requires an IList with at least the given number of elements. A null or non-list value gives a
 * null count, and null >= n is false, so it fails. For example, with minLength 2 a one-element
 * list fails and a two-element list passes.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace Syteto.Common.Validation
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    internal class ListMinLengthAttribute : ValidationAttribute
    {
        private readonly int _minLength;

        public ListMinLengthAttribute(int minLength)
        {
            _minLength = minLength;
        }

        public ListMinLengthAttribute(int minLength, string message)
        {
            _minLength = minLength;
            ErrorMessage = message;
        }

        public override bool IsValid(object? value)
        {
            return (value as IList)?.Count >= _minLength;
        }
    }
}
