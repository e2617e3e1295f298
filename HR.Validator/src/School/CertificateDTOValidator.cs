/*
 * Caps a CertificateDTO's name at 100 characters; an empty name passes because the minimum is
 * zero.
 */
using FluentValidation;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using ObreVio.Objects.Domain.Education;

namespace HR.Validator.School
{
    public class CertificateDTOValidator : AbstractValidator<CertificateDTO>
    {
        public CertificateDTOValidator()
        {
            RuleFor(x => x.Name).Length(0, 100);
        }
    }
}
