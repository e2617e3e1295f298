/*
 * Caps a LocalityDTO's name at 50 characters; the zero minimum lets an empty name through.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using ObreVio.Objects.Domain.Geographical;

namespace HR.Validator.Geographical
{
    public class LocalityDTOValidator : AbstractValidator<LocalityDTO>
    {
        public LocalityDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 50);
        }
    }
}
