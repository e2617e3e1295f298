/*
 * Caps a promotion reason's code, name and two optional fields at 8, 255, 20 and 20 characters,
 * and requires a non-null PromotionReasonType.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class PromotionReasonDTOValidator : AbstractValidator<PromotionReasonDTO>
    {
        public PromotionReasonDTOValidator()
        {
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Name).Length(0, 255);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.PromotionReasonType).NotNull();
        }
    }
}
