/*
 * Allows a convicted category name of at most 100 characters, and a null name passes this length
 * rule.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;

namespace HR.Validator.Common
{
    public class ConvictedCategoryDTOValidator : AbstractValidator<ConvictedCategoryDTO>
    {
        public ConvictedCategoryDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
