/*
 * Rejects a high school type DTO whose name is longer than 100 characters; an empty name passes.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Administrative;
using Dorlevel.HR.DTO.School;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Education;

namespace HR.Rest.Validator.School
{
    /// <summary>
    /// Yeni Validator eklendi
    /// </summary>
    public class HighSchoolTypeDTOValidator : AbstractValidator<HighSchoolTypeDTO>
    {
        public HighSchoolTypeDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
