/*
 * Validates employee visa DTOs: it requires an employee, an end date no earlier than the start
 * date, and a visa number whose length limit depends on a global setting.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Employee;

namespace HR.Rest.Validator.Employee
{
    public class EmployeeVisaDTOValidator : AbstractValidator<VisaDTO>
    {
        public EmployeeVisaDTOValidator()
        {
            RuleFor(x => x.EmployeeId).NotEmpty();
            RuleFor(x => x.VisaEndDate).GreaterThanOrEqualTo(x => x.VisaStartDate);
            // The setting is read once, when this constructor runs, so changing it later does not
            // affect a validator that already exists.
            if (ValidatorSettings.HasLogoIntegration)
            {
                // With the integration on, the limit is 41, so a 45-character number fails here
                // but would pass the 50 limit below.
                RuleFor(x => x.VisaNumber).Length(0, 41);
            }
            else
            {
                RuleFor(x => x.VisaNumber).Length(0, 50);
            }
        }
    }
}
