/*
 * Validates one debit form item: it must name a form and a material instance, have a positive
 * quantity, and have dates that do not run backwards.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitFormItemDTOValidator : AbstractValidator<DebitFormItemDTO>
    {
        public DebitFormItemDTOValidator()
        {
            RuleFor(x => x.DebitFormCode).NotEmpty();
            RuleFor(x => x.DebitMaterialInstanceCode).NotEmpty();
            RuleFor(x => x.Quantity).GreaterThan(0);
            // NotEmpty rejects a default, unset BeginDate as well as null.
            RuleFor(x => x.BeginDate).NotEmpty();
            // Compared with BeginDate on the same object, so equal dates pass.
            RuleFor(x => x.EndDate).GreaterThanOrEqualTo(x => x.BeginDate);
            RuleFor(x => x.Name).Length(0, 200);
        }
    }
}
