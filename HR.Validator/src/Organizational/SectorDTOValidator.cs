/*
 * Limits a sector's name to at most 100 characters, with no other rules.
 */
using FluentValidation;

namespace HR.Validator.Organizational
{
    public class SectorDTOValidator : AbstractValidator<Dorlevel.HR.DTO.Organization.SectorDTO>
    {
        public SectorDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
