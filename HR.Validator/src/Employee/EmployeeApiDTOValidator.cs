/*
 * Validates an employee record arriving through the API with FluentValidation, declaring every
 * rule in the constructor so nothing is checked until the framework's Validate is called. A global
 * integration flag picks one of two sets of length limits for the identity and a few code fields,
 * while the rest of the limits are fixed. Cross-field rules tie the military fields to the
 * military state and gender, and each language's detail fields to that language's code. The
 * retirement date goes through the private range check at the bottom.
 */
using FluentValidation;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity.Employee;
using ObreVio.Objects.Enums;
using System;

namespace HR.Validator.Employee
{
    public class EmployeeApiDTOValidator : AbstractValidator<EmployeeApiDTO>
    {
        /// <summary>
        /// Rules are registered once here, so the integration flag is read when an instance is
        /// built; flipping it afterwards does not change an existing validator's limits.
        /// </summary>
        public EmployeeApiDTOValidator()
        {
            // With the integration flag set, most name fields get tighter limits (21 instead of
            // 50) and the employee code 17 instead of 35, while Appellation and SecondName get
            // wider ones (81), so a value valid in one mode can fail in the other.
            if (ValidatorSettings.HasLogoIntegration)
            {
                RuleFor(x => x.EmployeeCode).NotNull().Length(0, 17);
                RuleFor(x => x.Appellation).Length(0, 81);
                RuleFor(x => x.Name).Length(0, 21);
                RuleFor(x => x.SecondName).Length(0, 81);
                RuleFor(x => x.Surname).Length(0, 21);
                RuleFor(x => x.FirstSurname).Length(0, 21);
                // NotNull is the only presence check on the start date; no range is placed on it.
                RuleFor(x => x.StructureEntranceDate).NotNull();
                RuleFor(x => x.InsuranceNumber).Length(0, 21);
                RuleFor(x => x.PensionaryNumber).Length(0, 25);
                RuleFor(x => x.JobDescription).Length(0, 255);
                RuleFor(x => x.Company).Length(0, 8);
                RuleFor(x => x.RegistrationNumber).Length(0, 15);
                RuleFor(x => x.DateOfRetirement).Must(ValidRetirementDate);
            }
            else
            {
                // The two branches differ only in lengths; the date rules and the job description,
                // company and registration limits are the same in both.
                RuleFor(x => x.EmployeeCode).NotNull().Length(0, 35);
                RuleFor(x => x.Appellation).Length(0, 50);
                RuleFor(x => x.Name).Length(0, 50);
                RuleFor(x => x.SecondName).Length(0, 50);
                RuleFor(x => x.Surname).Length(0, 50);
                RuleFor(x => x.FirstSurname).Length(0, 50);
                RuleFor(x => x.StructureEntranceDate).NotNull();
                RuleFor(x => x.InsuranceNumber).Length(0, 25);
                RuleFor(x => x.PensionaryNumber).Length(0, 25);
                RuleFor(x => x.JobDescription).Length(0, 255);
                RuleFor(x => x.Company).Length(0, 8);
                RuleFor(x => x.RegistrationNumber).Length(0, 15);
                RuleFor(x => x.DateOfRetirement).Must(ValidRetirementDate);
            }

            // Length(0, n) only caps the size: FluentValidation's length check lets null through,
            // so these fields stay optional.
            RuleFor(x => x.MainRegionCode).Length(0, 8);
            RuleFor(x => x.SubRegionCode).Length(0, 8);
            RuleFor(x => x.SectionCode).Length(0, 8);
            RuleFor(x => x.DepartmentCode).Length(0, 8);
            RuleFor(x => x.UnitCode).Length(0, 8);
            RuleFor(x => x.PositionCode).Length(0, 8);
            RuleFor(x => x.ExemptionReason).Length(0, 30);
            RuleFor(x => x.DisabilityDefinition).Length(0, 50);
            // This rule caps the degree at 100; no lower bound is set.
            RuleFor(x => x.DisabilityDegree).LessThanOrEqualTo((byte)100);
            RuleFor(x => x.Convicted).Length(0, 250);
            RuleFor(x => x.ProfessionCode).Length(0, 15);
            RuleFor(x => x.ServiceRoutingCode).Length(0, 8);

            // {PropertyName} and {PropertyValue} are FluentValidation placeholders, filled in with
            // the failing field and its value when the message is built.
            var messageForEmpty = "{PropertyName} - {PropertyValue} should be empty if military state has not any value";

            // Grouping under When makes all four emptiness checks depend on MilitaryState being
            // null; with any state set, none of them run.
            this.When(x => !x.MilitaryState.HasValue, (() =>
            {
                RuleFor(x => x.MilitaryStateBeginDate).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).WithMessage(messageForEmpty);
                RuleFor(x => x.MilitaryDischargeLocationDesc).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
                RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty);
                
            }));

            var onlyForMaleMessage = "{PropertyName} - {PropertyValue} can only be used with male gender or military state";

            // For a female employee, MilitaryState itself must be null. For example, Female with
            // state Exempt and an exemption reason fails here and again on the ExemptionReason
            // rule below; the exempt-only rule does not fire because the state is Exempt.
            RuleFor(x => x.MilitaryState).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.Female).WithMessage(onlyForMaleMessage);
            // These four rules repeat the emptiness check of the When block for a missing state,
            // so a field set without a state can collect both messages.
            RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.Female || !x.MilitaryState.HasValue).WithMessage(onlyForMaleMessage);
            RuleFor(x => x.MilitaryStateBeginDate).Must(x => !x.HasValue).When(x => x.Gender == GenderEnum.Female || !x.MilitaryState.HasValue).WithMessage(onlyForMaleMessage);
            RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).When(x => x.Gender == GenderEnum.Female || !x.MilitaryState.HasValue).WithMessage(onlyForMaleMessage);
            RuleFor(x => x.MilitaryDischargeLocationDesc).Must(string.IsNullOrEmpty).When(x => x.Gender == GenderEnum.Female || !x.MilitaryState.HasValue).WithMessage(onlyForMaleMessage);
            // An exemption reason is accepted only when the state is Exempt; with no state it is
            // already rejected above.
            RuleFor(x => x.ExemptionReason).Must(string.IsNullOrEmpty).When(x => x.MilitaryState.HasValue && x.MilitaryState != ListMilitaryStatuEnum.Exempt).WithMessage("{PropertyName} - {PropertyValue} can only be used with military state exepmt. Otherwise it should be empty.");
            // A state date is accepted only with Postponed or Done; any other state, including
            // Exempt, rejects it.
            RuleFor(x => x.MilitaryStateDate).Must(x => !x.HasValue).When(x => x.MilitaryState.HasValue && x.MilitaryState != ListMilitaryStatuEnum.Postponed && x.MilitaryState != ListMilitaryStatuEnum.Done).WithMessage("{PropertyName} - {PropertyValue} can only be used with military state done exemption or postponed.");

            // The learned-place limits apply whether or not the matching language code is present.
            RuleFor(x => x.Language1LearnedPlace).Length(0, 50);
            RuleFor(x => x.Language2LearnedPlace).Length(0, 50);
            RuleFor(x => x.Language3LearnedPlace).Length(0, 50);

            var messageForEmpty4 = "{PropertyName} - {PropertyValue} should be empty if Language1 Code is empty";
            // Each language block mirrors the military one: when that language's code is null, its
            // reading, writing, speaking and general codes and learned place must all be empty.
            // Detail fields are never required when a code is set.
            this.When(x => !x.Language1Code.HasValue, (() =>
            {
                RuleFor(x => x.Language1ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty4);
                RuleFor(x => x.Language1WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty4);
                RuleFor(x => x.Language1SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty4);
                RuleFor(x => x.Language1GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty4);
                RuleFor(x => x.Language1LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty4);

            }));

            // Same emptiness rule for the second language slot.
            var messageForEmpty2 = "{PropertyName} - {PropertyValue} should be empty if Language2 Code is empty";
            this.When(x => !x.Language2Code.HasValue, (() =>
            {
                RuleFor(x => x.Language2ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty2);
                RuleFor(x => x.Language2LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty2);
            }));

            var messageForEmpty3 = "{PropertyName} - {PropertyValue} should be empty if Language3 Code is empty";
            // Same emptiness rule for the third language slot.
            this.When(x => !x.Language3Code.HasValue, (() =>
            {
                RuleFor(x => x.Language3ReadingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3WritingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3SpeakingCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3GeneralCode).Must(x => !x.HasValue).WithMessage(messageForEmpty3);
                RuleFor(x => x.Language3LearnedPlace).Must(string.IsNullOrEmpty).WithMessage(messageForEmpty3);
            }));

            RuleFor(x => x.GroupCode).Length(0, 8);
            // Only Code1Code and Code2Code change with the integration flag (25 versus 8); the
            // other code fields keep a limit of 8.
            if (ValidatorSettings.HasLogoIntegration)
            {
                RuleFor(x => x.Code1Code).Length(0, 25);
                RuleFor(x => x.Code2Code).Length(0, 25);
            }
            else
            {
                RuleFor(x => x.Code1Code).Length(0, 8);
                RuleFor(x => x.Code2Code).Length(0, 8);
            }
            RuleFor(x => x.Code3Code).Length(0, 8);
            RuleFor(x => x.Code4Code).Length(0, 8);
            RuleFor(x => x.Code5Code).Length(0, 8);
            RuleFor(x => x.Code6Code).Length(0, 8);
            RuleFor(x => x.Code7Code).Length(0, 8);
            RuleFor(x => x.Code8Code).Length(0, 8);
            RuleFor(x => x.UserOptionalInt1).Length(0, 32);
            RuleFor(x => x.UserOptionalInt2).Length(0, 32);
            RuleFor(x => x.UserOptionalInt3).Length(0, 32);
            RuleFor(x => x.UserOptionalInt4).Length(0, 32);
            RuleFor(x => x.UserOptionalStr1).Length(0, 25);
            RuleFor(x => x.UserOptionalStr2).Length(0, 25);
            RuleFor(x => x.UserOptionalStr3).Length(0, 25);
            RuleFor(x => x.UserOptionalStr4).Length(0, 25);
        }

        /// <summary>
        /// A null date is accepted, so retirement stays optional; a set date must fall strictly
        /// inside the bounds below.
        /// </summary>
        private bool ValidRetirementDate(DateTime? value)
        {
            if (value.HasValue)
            {
                // Both bounds are exclusive and compare full DateTime values including time. For
                // example, 1990-12-31 at midnight fails, while 1990-12-31 at 10:00 passes because
                // it is later than the midnight bound; 2090-12-31 at midnight fails.
                return value > new DateTime(1990, 12, 31) && value < new DateTime(2090, 12, 31);
            }

            return true;
        }
    }


}
