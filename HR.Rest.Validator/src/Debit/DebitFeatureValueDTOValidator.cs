/*
 * Checks debit feature value DTOs: FeatureCode must be set, and Name may hold at most 100
 * characters.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitFeatureValueDTOValidator : AbstractValidator<DebitFeatureValueDTO>
    {
        public DebitFeatureValueDTOValidator()
        {
            // NotNull rejects only null, so an empty or default FeatureCode still passes.
            RuleFor(x => x.FeatureCode).NotNull();
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
