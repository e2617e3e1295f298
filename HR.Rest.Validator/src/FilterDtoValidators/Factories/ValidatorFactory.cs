using System;
using FluentValidation;

namespace HR.Rest.Validator.FilterDtoValidators.Factories
{
    /// <summary>
    /// FluentValidation's validator factory over ValidatorCache; a type with no validator gets null.
    /// </summary>
    public class ValidatorFactory : IValidatorFactory
    {
        public IValidator<T> GetValidator<T>()
        {
            return (IValidator<T>)ValidatorCache.GetValidator(typeof(T));
        }

        public IValidator GetValidator(Type type)
        {
            return ValidatorCache.GetValidator(type);
        }
    }
}
