using System;
using System.Reflection;
using FluentValidation;

namespace Dorlevel.HR.Lib
{
    /// <summary>
    /// Validates a record before it is saved with the validator that 009 (HR.Validator) holds for
    /// its type, found through 009's ValidatorCache. 009 builds on this assembly, so it is reached
    /// by name; without it, or without a validator for the type, nothing is checked.
    /// </summary>
    public static class HRValidation
    {
        private static readonly Lazy<MethodInfo> Lookup = new Lazy<MethodInfo>(() =>
        {
            var cache = Type.GetType("HR.Validator.ValidatorCache, HR.Validator", false);
            return cache == null ? null : cache.GetMethod("GetValidator", new[] { typeof(Type) });
        });

        public static void Validate(object record)
        {
            if (record == null || Lookup.Value == null)
                return;
            var validator = (IValidator)Lookup.Value.Invoke(null, new object[] { record.GetType() });
            if (validator == null)
                return;
            var result = validator.Validate(new ValidationContext<object>(record));
            if (!result.IsValid)
                throw new ValidationException(result.Errors);
        }
    }
}
