/*
 * Rejects debit feature DTOs whose Name is longer than 50 characters; FluentValidation's length
 * rule lets a null Name pass.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitFeatureDTOValidator : AbstractValidator<DebitFeatureDTO>
    {
        public DebitFeatureDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 50);
        }
    }
}
