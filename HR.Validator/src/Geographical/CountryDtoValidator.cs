/*
 * Caps CountryDTO text lengths: name at 100 characters and phone prefix code at 20, and the zero
 * minimum lets an empty string pass.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using ObreVio.Objects.Domain.Geographical;

namespace HR.Validator.Geographical
{
    public class CountryDtoValidator : AbstractValidator<CountryDTO>
    {
        public CountryDtoValidator()
        {
            RuleFor(o => o.Name).Length(0, 100);
            RuleFor(o => o.PhonePrefixCode).Length(0, 20);
        }
    }
}
