/*
 * Limits the lengths of a grade DTO's code, description and two optional fields, and validates
 * each entry of its language list with the multi-language validator.
 */
using FluentValidation;
using HR.Rest.Validator.Common;
using Dorlevel.HR.DTO.Administrative;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Organization;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Common;

namespace HR.Rest.Validator.Organizational
{
    /// <summary>
    /// Yeni Validator eklendi
    /// </summary>
    public class GradeDTOValidator : AbstractValidator<GradeDTO>
    {
        public GradeDTOValidator()
        {
            // The minimum of 0 accepts an empty code, so only a code longer than eight characters
            // fails.
            RuleFor(x => x.Code).Length(0, 8);
            RuleFor(x => x.Description).Length(0, 100);
            RuleFor(x => x.Optional1).Length(0, 20);
            RuleFor(x => x.Optional2).Length(0, 20);
            RuleFor(x => x.Languages).SetCollectionValidator(new MultiLanguageDTOValidator());

        }

    }
}
