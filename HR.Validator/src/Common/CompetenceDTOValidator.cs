/*
 * Validates a competence by requiring a name, bounding its descriptions, and keeping the end value
 * no lower than the begin value.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Common
{
    public class CompetenceDTOValidator : AbstractValidator<CompetenceDTO>
    {
        public CompetenceDTOValidator()
        {
            RuleFor(x => x.Name).NotEmpty().Length(0, 5);
            RuleFor(x => x.ShortDescription).Length(0, 100);
            RuleFor(x => x.LongDescription).Length(0, 2000);
            // A null BeginValue is read as its type's default, and with BeginValue 5 an EndValue
            // of 4 fails.
            RuleFor(x => x.EndValue).GreaterThanOrEqualTo(x => x.BeginValue.GetValueOrDefault());
        }
    }
}
