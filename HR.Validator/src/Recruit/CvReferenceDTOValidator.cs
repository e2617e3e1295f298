/*
 * Defines the validation rules for one CV reference. Relation, name, phone, GSM and email are
 * required through NotNull, while appellation, association and sector go through Customize.
 */
using FluentValidation;
using FluentValidation.Results;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvReferenceDTOValidator : AbstractValidator<CvReferenceDTO>
    {
        public CvReferenceDTOValidator()
        {
            RuleFor(x => x.Relation).NotNull().Length(0, 100);
            RuleFor(x => x.Name).NotNull().Length(0, 100);
            RuleFor(x => x.Appellation).Customize().Length(0, 100);
            RuleFor(x => x.Association).Customize().Length(0, 100);
            RuleFor(x => x.SectorCode).Customize();
            // Phone and GSM use the same phone pattern as the experience validator, but they allow
            // up to 100 characters and must be present.
            RuleFor(x => x.Phone).NotNull().Length(0, 100).Matches(@"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$");
            RuleFor(x => x.GSM).NotNull().Length(0, 100).Matches(@"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$");
            // NotNull is needed here because EmailAddress and Length both let a null value pass.
            RuleFor(x => x.Email).NotNull().Length(0, 250).EmailAddress();
        }
    }
}
