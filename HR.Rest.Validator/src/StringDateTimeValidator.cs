/*
 * Property validator that accepts a null value or a string that DateTime.TryParse can read, and
 * fails anything else with a fixed message.
 */
using FluentValidation.Validators;
using System;

namespace HR.Rest.Validator
{
    /// <summary>
    /// Yeni eklendi
    /// Datetime kontolü için eklendi
    /// </summary>
    /// <typeparam name="T"></typeparam>
    class StringDateTimeValidator<T> : PropertyValidator
    {
        public StringDateTimeValidator() : base("The value provided is not a valid date") { }

        protected override bool IsValid(PropertyValidatorContext context)
        {
            // Null counts as valid, so pairing this with a required-value rule is what rejects a
            // missing value.
            if (context.PropertyValue == null)
            {
                return true;
            }

            // A value of any other type fails even if it is already a DateTime.
            if ((context.PropertyValue is string) == false)
            {
                return false;
            }

            DateTime result;
            // Parsing follows the current culture; for example "abc" fails.
            return DateTime.TryParse((string)context.PropertyValue, out result);
        }
    }
}
