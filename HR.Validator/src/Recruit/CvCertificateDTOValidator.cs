/*
 * Validates a CvCertificateDTO: the certificate code and begin date must be present, the end date
 * must not precede the begin date, and the free-text fields have length caps.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;

namespace HR.Validator.Recruit
{
    public class CvCertificateDTOValidator : AbstractValidator<CvCertificateDTO>
    {
        public CvCertificateDTOValidator()
        {
            RuleFor(x => x.CertificateCode).NotNull();
            RuleFor(x => x.CertificateOthersName).Customize().Length(0, 250);
            RuleFor(x => x.BeginDate).NotNull();
            // BeginDate is read from the same instance, and equal values pass, so a certificate
            // that ends when it begins is accepted.
            RuleFor(x => x.EndDate).Customize().GreaterThanOrEqualTo(x => x.BeginDate);
            RuleFor(x => x.Association).Customize().Length(0, 100);
            RuleFor(x => x.Definition).Customize().Length(0, 250);

        }
    }
}
