/*
 * Numbers the modules from 1 to 10. HrLeaveModule and LHR reuse the values of Leave and Recruit,
 * so they compare equal to those members.
 */
namespace ObreVio.Objects.Enums.Notification
{
    public enum ModuleEnum
    {
        Leave = 1,
        SurveyTest = 2,
        Performance = 3,
        Recruit = 4,
        Education = 5,
        Finance = 6,
        PersonalInfo = 7,
        SuggestionComplaint = 8,
        Organisation = 9,
        Employee = 10,
        // The names the web UI uses.
        HrLeaveModule = Leave,
        LHR = Recruit
    }
}
