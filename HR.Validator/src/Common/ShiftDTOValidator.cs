/*
 * Limits a shift's name to 250 characters and its begin and end hours, which are held as strings,
 * to ten characters each.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class ShiftDTOValidator : AbstractValidator<ShiftDTO>
    {
        public ShiftDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 250);
            RuleFor(x => x.BeginHour).Length(0, 10);
            RuleFor(x => x.EndHour).Length(0, 10);
        }
    }
}
