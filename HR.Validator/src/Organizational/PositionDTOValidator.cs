/*
 * Caps the lengths of a position's fields and validates its language entries; the limit on the
 * code depends on a global setting.
 */
using FluentValidation;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Organizational
{
    public class PositionDTOValidator : AbstractValidator<PositionDTO>
    {
        public PositionDTOValidator()
        {
            // The flag is read once, when the validator is built, so later changes miss existing
            // instances; a 20-character code passes when it is set and fails the 8-character limit
            // otherwise.
            if (ValidatorSettings.HasLogoIntegration)
            {
                RuleFor(x => x.Code).Length(0, 35);
            }
            else
            {
                RuleFor(x => x.Code).Length(0, 8);
            }
           
            RuleFor(x => x.Name).Length(0, 100);
            RuleFor(x => x.JobDescription).Length(0, 255);
            RuleFor(x => x.GradeCode).Length(0, 8);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.UnitCode).Length(0, 8);
            RuleFor(x => x.Languages).SetCollectionValidator(new Common.MultiLanguageDTOValidator());
        }

    }
}
