/*
 * Caps CityDTO text lengths: code at 8 characters, name at 50 and phone prefix at 5, and the zero
 * minimum lets an empty string pass.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using ObreVio.Objects.Domain.Geographical;

namespace HR.Validator.Geographical
{
    public class CityDTOValidator : AbstractValidator<CityDTO>
    {
        public CityDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 50);
            RuleFor(x => x.PhonePrefix).Length(0, 5);
        }
    }
}
