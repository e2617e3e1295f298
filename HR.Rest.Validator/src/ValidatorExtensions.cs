using FluentValidation.Validators;
using System;
using FluentValidation;

namespace HR.Rest.Validator
{
    public static class ValidatorExtensions
    {


        /// <summary>
        /// String DateTime Validator eklendi
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> StringDateTime<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            // A new validator instance is created for each rule that uses it.
            return ruleBuilder.SetValidator(new StringDateTimeValidator<TProperty>());
        }



        /// <summary>
        /// TcIdentity Validator eklendi
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="ruleBuilder"></param>
        /// <returns></returns>
        public static IRuleBuilderOptions<T, TProperty> TcIdentity<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new TcIdentityValidator<TProperty>());
        }
    }
}
