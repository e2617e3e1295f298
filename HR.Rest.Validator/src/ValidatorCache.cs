/*
 * Caches one validator instance per DTO type, keyed by type in a concurrent dictionary, and fills
 * the cache lazily from the reflection lookup in ValidatorContext.
 */
using FluentValidation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace HR.Rest.Validator
{
    public static class ValidatorCache
    {
        private static readonly ConcurrentDictionary<Type, IValidator> Validators;

        static ValidatorCache()
        {
            Validators = new ConcurrentDictionary<Type, IValidator>();
        }

        /// <summary>
        /// Returns the cached validator for the type, or null for primitive types and for types
        /// with no matching validator class.
        /// </summary>
        public static IValidator GetValidator(Type type)
        {
            // Fluent validator kütüphanesi temel tipler için desteklemiyor.
            if (type.IsPrimitive)
            {
                return null;
            }
            IValidator result = null;
            if (!Validators.TryGetValue(type, out result))
            {
                // Runs only on a cache miss, scanning the assembly and creating a new validator
                // instance.
                IValidator validator = ValidatorContext.FindValidatorWithReflection(type);
                    
                if (validator == null)
                {
                    // Null results are not stored, so each later call for the same type scans the
                    // assembly again.
                    return null;
                }
                // If another thread added the type first, TryAdd keeps that entry, but this call
                // still returns the instance it just built.
                Validators.TryAdd(type, validator);
                return validator;
            }
            return result;

        }
    }
}
