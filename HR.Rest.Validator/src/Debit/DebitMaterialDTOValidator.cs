/*
 * Caps debit material CodeValue at 15 and Name at 100 characters; empty or null strings are still
 * accepted.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitMaterialDTOValidator : AbstractValidator<DebitMaterialDTO>
    {
        public DebitMaterialDTOValidator()
        {
            RuleFor(x => x.CodeValue).Length(0, 15);
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
