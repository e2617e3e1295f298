/*
 * Contract for survey tests, not built on IBaseBusiness. It reads a form by test and assignment,
 * saves or completes answers from a SurveyTestFormDTO, and finds the test id from p0. It also
 * lists an employee's assigned surveys and supplies B2E view data.
 */
using ObreVio.Objects.Domain.SurveyTest;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Recruit
{
    public interface ISurveyTestBusiness
    {
        object GetSurveyTestForm(int surveyTestId, int assignmentId);
        void SaveSurveyTestAnswers(SurveyTestFormDTO surveyTestForm);
        void CompleteSurveyTest(SurveyTestFormDTO surveyTestForm);
        object GetSurveyTestIdFromAssignmentId(int p0);
        object GetAssignedSurveyList(int employeeId);
        B2ESurveyViewData GetB2EViewData(int employeeId);
    }
}
