/*
 * Finds the validator for a type by scanning this assembly for a subclass of AbstractValidator
 * closed over that type; for CityDTO it finds CityDTOValidator.
 */
using FluentValidation;
using System;
using System.Linq;
using System.Reflection;

namespace HR.Validator
{
    public class ValidatorContext
    {
        public static IValidator FindValidatorWithReflection(Type type)
        {
            Type avType = typeof(AbstractValidator<>);

            Type abstractValidatorType = avType.MakeGenericType(type);

            var validatorType = FindValidatorType(Assembly.GetExecutingAssembly(), abstractValidatorType);

            if (validatorType == null)
            {
                return null;
            }

            // CreateInstance calls the public parameterless constructor, where each validator
            // declares its rules.
            return (IValidator)Activator.CreateInstance(validatorType);
        }

        public static Type FindValidatorType(Assembly assembly, Type evt)
        {
            // IsSubclassOf also matches indirect subclasses, and if several types match, the first
            // in GetTypes order wins.
            return assembly.GetTypes().FirstOrDefault(t => t.IsSubclassOf(evt));
        }
    }
}
