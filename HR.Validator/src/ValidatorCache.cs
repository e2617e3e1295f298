/*
 * Keeps one validator per type in a process-wide concurrent dictionary and builds it on the first
 * request through ValidatorContext's reflection lookup.
 */
using FluentValidation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace HR.Validator
{
    public static class ValidatorCache
    {
        private readonly static ConcurrentDictionary<Type, IValidator> Validators = new ConcurrentDictionary<Type, IValidator>();

        public static IValidator GetValidator(Type type)
        {
            // Primitive types such as int get null without any lookup.
            if (type.IsPrimitive)
                return null;

            IValidator result = null;
            if (!Validators.TryGetValue(type, out result))
            {
                IValidator validator = ValidatorContext.FindValidatorWithReflection(type);

                // A miss is not stored, so a type with no validator repeats the assembly scan on
                // every call.
                if (validator == null)
                {
                    return null;
                }

                // If two threads build a validator for the same type at once, TryAdd keeps the
                // first, and the other caller returns its own uncached instance.
                Validators.TryAdd(type, validator);

                return validator;
            }

            return result;
        }
    }
}
