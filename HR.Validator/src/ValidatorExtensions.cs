/*
 * Adds rule-builder extensions that attach the custom string-date and TC identity validators, plus
 * a rule that checks each element of a collection.
 */
using System.Collections.Generic;
using FluentValidation;

namespace HR.Validator
{
    public static class ValidatorExtensions
    {
        public static IRuleBuilderOptions<T, TProperty> StringDateTime<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            // The property type becomes the validator's type argument, but the check itself tests
            // whether the runtime value is a string.
            return ruleBuilder.SetValidator(new StringDateTimeValidator<TProperty>());
        }

        public static IRuleBuilderOptions<T, TProperty> TcIdentity<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new TcIdentityValidator<TProperty>());
        }

        /// <summary>Validates each element of a collection with the given validator (FluentValidation 8's name for ForEach).</summary>
        public static IRuleBuilderOptions<T, IEnumerable<TElement>> SetCollectionValidator<T, TElement>(this IRuleBuilder<T, IEnumerable<TElement>> ruleBuilder, IValidator<TElement> validator)
        {
            // Every element is run through the same validator instance.
            return ruleBuilder.ForEach(e => e.SetValidator(validator));
        }
    }
}
