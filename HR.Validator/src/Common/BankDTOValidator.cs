/*
 * Limits a bank's code and name lengths to 33 and 81 characters when
 * ValidatorSettings.HasLogoIntegration is set at construction, and to 10 and 50 otherwise.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Common;
using Dorlevel.Framework.DTO;

namespace HR.Validator.Common
{
    public class BankDTOValidator : AbstractValidator<BankDTO>
    {
        public BankDTOValidator()
        {
            if (ValidatorSettings.HasLogoIntegration)
            {
                RuleFor(x => x.Code).Length(0, 33);
                RuleFor(i => i.Name).Length(0, 81);

                // Without this return, both rule sets would apply.
                return;
            }

            RuleFor(x => x.Code).Length(0, 10);
            RuleFor(i => i.Name).Length(0, 50);
        }
    }
}
