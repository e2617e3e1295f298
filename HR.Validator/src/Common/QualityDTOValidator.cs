/*
 * Requires a quality's name, at most 100 characters, and its evaluation unit, and caps the long
 * description at 2000 and the group code at 8.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Common
{
    public class QualityDTOValidator : AbstractValidator<QualityDTO>
    {
        public QualityDTOValidator()
        {
            RuleFor(x => x.Name).NotEmpty().Length(0, 100);
            RuleFor(x => x.LongDescription).Length(0, 2000);
            RuleFor(x => x.GroupCode).Length(0, 8);
            RuleFor(x => x.EvaluationUnit).NotEmpty();
        }
    }
}
