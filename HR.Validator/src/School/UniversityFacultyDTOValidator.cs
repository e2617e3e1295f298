/*
 * Caps a UniversityFacultyDTO's name at 100 characters, and the zero minimum accepts an empty
 * name.
 */
using FluentValidation;
using Dorlevel.HR.DTO.School;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.School
{
    public class UniversityFacultyDTOValidator : AbstractValidator<UniversityFacultyDTO>
    {
        public UniversityFacultyDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
