using FluentValidation;

namespace HR.Validator.Customization
{
    public static class CustomizeExtensions
    {
        /// <summary>Adds the "required when customization says so" check to a rule.</summary>
        public static IRuleBuilderOptions<T, TProperty> Customize<T, TProperty>(this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new CustomizeValidator());
        }
    }
}
