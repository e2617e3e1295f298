/*
 * Fails a property only when customization metadata marks it required and its value is null,
 * looking up that flag by a key built from the validated object's runtime type and the property
 * name.
 */
using FluentValidation.Validators;
using Dorlevel.HR.Lib.Customization;
using Dorlevel.HR.DTO;
using Dorlevel.HR.Entity.Enums;

namespace HR.Validator.Customization
{
    public class CustomizeValidator : PropertyValidator
    {
        public CustomizeValidator() : base("'{PropertyName}' must not be empty.") { }

        private string GetMetaDataKey(PropertyValidatorContext context)
        {
            // For an instance of Ns.Employee and property Name the key is "Ns.Employee.Name", and
            // a derived instance uses the derived type's name.
            return context.InstanceToValidate.GetType().FullName + "." + context.PropertyName;
        }

        protected override bool IsValid(PropertyValidatorContext context)
        {
            var model = GetMetaDataKey(context);
            var required = CustomizationValidatorHelper.IsRequired(model);
            // Only null fails here, so an empty string or a default value passes.
            if (required && context.PropertyValue == null)
            {
                return false;
            }

            return true;
        }
    }
}
