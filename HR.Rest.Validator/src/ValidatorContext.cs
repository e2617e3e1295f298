/*
 * Locates, by reflection over the executing assembly, the class deriving from AbstractValidator of
 * a given type and creates an instance of it.
 */
using FluentValidation;
using System;
using System.Linq;
using System.Reflection;

namespace HR.Rest.Validator
{
    public class ValidatorContext
    {
        public static IValidator FindValidatorWithReflection(Type type)
        {
            // For GradeDTO this builds AbstractValidator<GradeDTO>, and the scan below then finds
            // GradeDTOValidator.
            Type specificType = typeof(AbstractValidator<>).MakeGenericType(new Type[]
            {
                type
            });
            Type validatorType = ValidatorContext.FindValidatorType(Assembly.GetExecutingAssembly(), specificType);

            if (validatorType == null)
            {
                return null;
            }
            // The class must have a public parameterless constructor, as every validator here
            // does.
            return (IValidator)Activator.CreateInstance(validatorType);
        }

        public static Type FindValidatorType(Assembly assembly, Type evt)
        {
            // IsSubclassOf matches indirect subclasses too; if several match, the first in
            // GetTypes order wins.
            return assembly.GetTypes().FirstOrDefault((Type t) => t.IsSubclassOf(evt));
        }
    }
}
