/*
 * Schema filter that carries FluentValidation rules into the generated Swagger model schema. It
 * resolves the validator for the schema's type from the IoC container, then looks at the rules
 * attached to the matching member of each schema property. Not-null and not-empty rules mark the
 * property required, length rules set its minimum and maximum length, and regular-expression rules
 * set its pattern.
 */
using FluentValidation;
using FluentValidation.Validators;
using HR.Rest.Core.Dependency;
using HR.Rest.Core.Extensions;
using Swashbuckle.Swagger;
using System;
using System.Collections.Generic;

namespace HR.Rest.WebApi.SwaggerExtensions
{
    public class AddFluentValidationRules : ISchemaFilter
    {
        public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
        {
            var validator = IocManager.Instance.Resolve<IValidatorFactory>().GetValidator(type);

            // Types with no registered validator keep their schema exactly as it was generated.
            if (validator == null) return;

            // The required list is replaced rather than extended, so any required entries set
            // earlier are discarded.
            schema.required = new List<string>();
            var validatorDescriptor = validator.CreateDescriptor();

            foreach (var key in schema.properties.Keys)
            {
                // Schema keys use the JSON property name, so it is capitalised to reach the
                // member, for example "firstName" becomes "FirstName".
                foreach (var propertyValidator in
                    validatorDescriptor.GetValidatorsForMember(key.FirstLetterToUpper()))
                {
                    if (propertyValidator is NotNullValidator)
                    {
                        schema.required.Add(key);
                    }

                    if (propertyValidator is NotEmptyValidator)
                    {
                        schema.required.Add(key);
                    }

                    if (propertyValidator is LengthValidator)
                    {
                        var lengthValidator = (LengthValidator)propertyValidator;
                        // A Max of zero leaves maxLength unset, while Min is always copied, even
                        // when it is zero.
                        if (lengthValidator.Max > 0)
                        {
                            schema.properties[key].maxLength = lengthValidator.Max;
                        }
                        schema.properties[key].minLength = lengthValidator.Min;
                    }

                    if (propertyValidator is RegularExpressionValidator)
                    {
                        var lengthValidator = (RegularExpressionValidator)propertyValidator;
                        schema.properties[key].pattern = lengthValidator.Expression;
                    }
                }
            }
        }
    }
}
