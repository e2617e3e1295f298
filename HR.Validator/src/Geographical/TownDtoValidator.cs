/*
 * Caps a TownDTO's name at 50 characters and its city code at 8, the same limit CityDTOValidator
 * puts on a city's code.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using ObreVio.Objects.Domain.Geographical;

namespace HR.Validator.Geographical
{
    public class TownDTOValidator : AbstractValidator<TownDTO>
    {
        public TownDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 50);
            RuleFor(x => x.CityCode).Length(0, 8);
        }
    }
}
