/*
 * Limits the lengths of a bank branch's code, name and required bank code, with one of two limit
 * sets chosen by ValidatorSettings.HasLogoIntegration when the validator is built.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Common;
using ObreVio.Objects.Domain.Common;

namespace HR.Validator.Common
{
    public class BankBranchDTOValidator : AbstractValidator<BankBranchDTO>
    {
        public BankBranchDTOValidator()
        {
            if (ValidatorSettings.HasLogoIntegration)
            {
                RuleFor(x => x.Code).Length(0, 33);
                RuleFor(i => i.Name).Length(0, 81);
                RuleFor(x => x.BankCode).NotEmpty().Length(1, 33);

                // Returning here keeps the shorter limits below from also being added, because
                // they would cap the fields at 10 and 50.
                return;
            }

            RuleFor(x => x.Code).Length(0, 10);
            RuleFor(i => i.Name).Length(0, 50);
            RuleFor(x => x.BankCode).NotEmpty().Length(1, 10);
        }
    }
}
