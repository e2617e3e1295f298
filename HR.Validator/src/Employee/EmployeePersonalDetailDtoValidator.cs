/*
 * Validates an employee personal-detail DTO with FluentValidation: it caps the length of free-text
 * fields, caps the disability degree at 100, and ties the military dates, discharge location and
 * exemption reason to MilitaryState and Gender. All rules are registered in the constructor, so
 * each instance carries the full set.
 */
using FluentValidation;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.DTO.Employee;
using ObreVio.Objects.Enums;

namespace HR.Validator.Employee
{
    public class EmployeePersonalDetailDtoValidator: AbstractValidator<EmployeePersonalDetailDTO>
    {
        
        public EmployeePersonalDetailDtoValidator()
        {
            // Because the minimum length is 0, an empty string passes and only the upper bound
            // restricts.
            RuleFor(x => x.ExemptionReason).Length(0, 30);
            RuleFor(x => x.DisabilityDefinition).Length(0, 50);
            // Any degree above 100 fails.
            RuleFor(x => x.DisabilityDegree).LessThanOrEqualTo((byte)100);
            RuleFor(x => x.Convicted).Length(0, 250);
            RuleFor(x => x.ProfessionCode).Length(0,15);
            RuleFor(x => x.ServiceRoutingCode).Length(0, 8);

            var messageForEmpty = "{PropertyName} - {PropertyValue} should be empty if military state has not any value";
            // These rules run only when MilitaryState is null. The messageForGender rules below
            // check the same fields in the same case, so a filled field here fails twice, once
            // with each message.
            When(x => !x.MilitaryState.HasValue, () =>
            {
                RuleFor(x => x.MilitaryStateBeginDate).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.MilitaryDischargeLocationDesc).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
                RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
            });

            var messageForGender = "{PropertyName} - {PropertyValue} can only be used with male gender or military state";

            // Gender K forbids any MilitaryState. The four rules after it also fire when
            // MilitaryState is null.
            RuleFor(x => x.MilitaryState).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.K).WithMessage(messageForGender);
            RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.K || !x.MilitaryState.HasValue).WithMessage(messageForGender);
            RuleFor(x => x.MilitaryStateBeginDate).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.K || !x.MilitaryState.HasValue).WithMessage(messageForGender);
            RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).When(x => x.Gender == GenderEnum.K || !x.MilitaryState.HasValue).WithMessage(messageForGender);
            RuleFor(x => x.MilitaryDischargeLocationDesc).Must(string.IsNullOrEmpty).When(x => x.Gender == GenderEnum.K || !x.MilitaryState.HasValue).WithMessage(messageForGender);
            
            // Together with the rules above, ExemptionReason can hold text only when MilitaryState
            // is E and Gender is not K.
            RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).When(x => x.MilitaryState.HasValue && x.MilitaryState != ListMilitaryStatuEnum.E).WithMessage("{PropertyName} - {PropertyValue} can only be used with military state exepmt. Otherwise it should be empty.");
            // MilitaryStateDate may be set only for state M or T. For example, state E with a date
            // fails here.
            RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).When(x => x.MilitaryState.HasValue && x.MilitaryState != ListMilitaryStatuEnum.M && x.MilitaryState != ListMilitaryStatuEnum.T).WithMessage("{PropertyName} - {PropertyValue} can only be used with military state done exemption or postponed.");

        }
    }
}
