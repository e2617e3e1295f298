/*
 * Requires a debit material value DTO to point to both a feature and a material. NotEmpty rejects
 * null, empty, whitespace-only and default values.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

namespace HR.Rest.Validator.Debit
{
    public class DebitMaterialValueDTOValidator : AbstractValidator<DebitMaterialValueDTO>
    {
        public DebitMaterialValueDTOValidator()
        {
            RuleFor(x => x.DebitFeatureCode).NotEmpty();
            RuleFor(x => x.DebitMaterialCode).NotEmpty();
        }
    }
}
