/*
 * Validates debit form DTOs: a receiver employee code is required, the title and description
 * lengths are capped, and Status is limited to a small range.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitFormDTOValidator : AbstractValidator<DebitFormDTO>
    {
        public DebitFormDTOValidator()
        {
            RuleFor(x => x.ReceiverEmployeeCode).NotEmpty();
            RuleFor(x => x.FormTitle).Length(0, 200);
            RuleFor(x => x.FormDescription).Length(0, 1000);
            // Both bounds are inclusive, so 0 and 1 pass while -1 and 2 fail.
            RuleFor(x => x.Status).InclusiveBetween(0, 1);
        }
    }
}
