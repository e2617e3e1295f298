/*
 * Caps an operational area DTO's name at 100 characters, with an empty name accepted.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Administrative;
using Dorlevel.HR.DTO.Organization;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Common;

namespace HR.Rest.Validator.Organizational
{
    public class OperationalAreaDTOValidator : AbstractValidator<OperationalAreaDTO>
    {
        public OperationalAreaDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
