/*
 * Defines a RecruitSettingsDTO validator with no rules, so any instance it validates produces no
 * failures.
 */
using FluentValidation;
using HR.Validator.Customization;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.DTO.Recruit.Home;

namespace HR.Validator.Recruit
{
    public class RecruitSettingsDTOValidator : AbstractValidator<RecruitSettingsDTO>
    {
        public RecruitSettingsDTOValidator()
        {

        }
    }
}
