/*
 * Caps a quality group's code at eight characters and its name at fifty, and requires neither
 * field.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Organization;

namespace HR.Validator.Common
{
    public class QualityGroupDTOValidator : AbstractValidator<QualityGroupDTO>
    {
        public QualityGroupDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(i => i.Name).Length(0, 50);
        }
    }
}
