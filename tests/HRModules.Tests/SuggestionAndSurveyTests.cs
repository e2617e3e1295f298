/*
 * Drives the suggestion and survey controllers end to end on the shared host fixture. Rows are
 * seeded with HostFixture.Save, and the tests assert on what the actions return. Controllers come
 * from _host.Controller with a route and an optional user name. Without a name a controller acts
 * for HostFixture.Worker, as the owner check on the new suggestion shows; with "manager" it acts
 * for the manager. The survey tests follow one assignment from loading the form through partial
 * saves and completion to its closed state. They also check the answer index the form builds for
 * choice, multiple-choice, text, date and sub-questions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.HR.Entity.SuggestionComplaint;
using Dorlevel.HR.Entity.SurveyTest;
using HR.Rest.WebApi.Controllers.v1.SuggestionComplaint;
using HR.Rest.WebApi.Controllers.v1.SurveyTest;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.Domain.SurveyTest;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>Suggestions assigned to the committee; surveys answered and completed.</summary>
    public class SuggestionAndSurveyTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public SuggestionAndSurveyTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Unwraps a 200 result whose content type is exactly T. Assert.IsType fails on any other
        /// result, including an OK result declared with a different type. That is why the survey
        /// actions are read as Ok&lt;object&gt; and then cast.
        /// </summary>
        private static T Ok<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<T>>(result).Content;

        [Fact]
        public void A_suggestion_is_added_assigned_to_a_committee_member_evaluated_and_then_cannot_be_deleted()
        {
            // Category 1 starts new suggestions in situation 1, so a fresh suggestion reads "1"
            // and "New". Situation 2 carries a score and is the one the evaluation later moves to.
            HostFixture.Save(new SuggestionSituationDTO { Code = 1, Name = "New" });
            HostFixture.Save(new SuggestionSituationDTO { Code = 2, Name = "Accepted", Score = 10 });
            HostFixture.Save(new SuggestionCategoryDTO { Code = 1, Name = "Workplace", CommitteeCode = 5, SituationCode = 1 });
            // Committee 5 is category 1's committee, and its only member is the manager. So
            // GetIsInCommittee is false for the worker and true for the manager.
            HostFixture.Save(new SuggestionCommitteeMemberEntity { Id = 1, CommitteeCode = 5, EmployeeId = HostFixture.Manager });

            var worker = _host.Controller<SuggestionComplaintController>("suggestion_complaint");
            // The post answers 201 with no body, so the new suggestion's code is read back from
            // the worker's own list.
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(worker.Post(new SuggestionDTO { CategoryCode = 1, Name = "Quiet room", Suggestion = "A room without phones" })).StatusCode);
            var mine = Ok<List<SuggestionDTO>>(worker.Get()).Single();
            // Comparing two arrays checks four values in one assertion: the owner, the situation
            // code as a string, and the category and situation resolved to their names.
            Assert.Equal(new object[] { HostFixture.Worker, "1", "Workplace", "New" }, new object[] { mine.EmployeeCode, mine.SituationCode, mine.Category.Name, mine.Situation.Name });
            Assert.False(Ok<bool>(worker.GetIsInCommittee()));

            var manager = _host.Controller<SuggestionComplaintController>("suggestion_complaint", "manager");
            Assert.True(Ok<bool>(manager.GetIsInCommittee()));
            // The result of the assignment call is not inspected; GetMyAssignments is what shows
            // the assignment reached the manager.
            manager.AddSuggestionAssignment(new SuggestionAssignmentDTO { SuggestionCode = mine.Code, EmployeeCode = HostFixture.Manager });
            var assignment = Ok<List<SuggestionAssignmentDTO>>(manager.GetMyAssignments()).Single();
            Assert.Equal("Quiet room", assignment.Suggestion.Name);

            assignment.Comment = "Good idea";
            // Moving the assignment to situation 2 changes the suggestion itself. The worker then
            // sees "Accepted" on the suggestion and the manager's comment among its members'
            // assignments.
            assignment.SituationCode = 2;
            manager.UpdateSuggestionAssignment(assignment);
            Assert.Equal("Accepted", Ok<SuggestionDTO>(worker.GetSuggestion(mine.Code)).Situation.Name);
            Assert.Equal("Good idea", Ok<IList<SuggestionAssignmentDTO>>(worker.GetMembersAssignments(mine.Code)).Single().Comment);

            // Once evaluated, the suggestion is not deleted: the action answers with a negotiated
            // string message, and the suggestion can still be read afterwards.
            Assert.IsType<NegotiatedContentResult<string>>(worker.DeleteEducationRequest(mine.Code));
            Assert.NotNull(Ok<SuggestionDTO>(worker.GetSuggestion(mine.Code)));
        }

        [Fact]
        public void A_survey_is_answered_in_steps_completed_with_its_score_and_then_closed()
        {
            // Question 31 is mandatory and its choices score 5 and 1, while question 32 is
            // optional free text. Assignment 7 gives the survey to the worker and ends a week from
            // today.
            HostFixture.Save(new SurveyTestEntity { SurveyTestId = 3, Header = "Canteen" });
            HostFixture.Save(new SurveyTestQuestionDTO { QuestionId = 31, SurveyTestId = 3, HtmlDesc = "Food?", QuestionOrder = 1, IsMandatory = true });
            HostFixture.Save(new SurveyTestQuestionDTO { QuestionId = 32, SurveyTestId = 3, HtmlDesc = "Anything else?", QuestionOrder = 2 });
            HostFixture.Save(new SurveyTestChoiceDTO { ChoiceId = 311, QuestionId = 31, HtmlDesc = "Good", Score = 5, ChoiceOrder = 1 });
            HostFixture.Save(new SurveyTestChoiceDTO { ChoiceId = 312, QuestionId = 31, HtmlDesc = "Bad", Score = 1, ChoiceOrder = 2 });
            HostFixture.Save(new SurveyTestAssignmentEntity { AssignmentId = 7, SurveyTestId = 3, EmployeeId = HostFixture.Worker, EndDate = DateTime.Today.AddDays(7) });

            var survey = _host.Controller<SurveyTestController>("survey_test/form");
            var form = Ok<object>(survey.GetSurveyTestForm(3, 7)) as SurveyTestFormDTO;
            // Questions and choices come back sorted by their order fields.
            Assert.Equal(new[] { 31L, 32L }, form.QuestionList.Select(q => q.QuestionId));
            Assert.Equal(new[] { 311, 312 }, form.QuestionList[0].ChoiceList.Select(c => c.ChoiceId));

            // Only the optional question is answered at first. One of two questions answered makes
            // the dashboard show 50 percent and HalfAnswered.
            form.SurveyTestFormAnswerList = new List<SurveyTestFormAnswerDTO> { new SurveyTestFormAnswerDTO { QuestionId = 32, AssignmentId = 7, FreeTextArea = "More tea" } };
            survey.SaveSurveyTestAnswers(form);
            var dashboard = _host.Controller<HR.Rest.WebApi.Controllers.v1.B2E.B2EDashboardController>("b2edashboard/survey");
            var open = ((List<ObreVio.Objects.Domain.B2E.SurveyDashboardDTO>)Ok<object>(dashboard.GetSurvey())).Single();
            Assert.Equal(new object[] { "Canteen", 50d, ObreVio.Objects.Enums.SurveyAnswerStatusEnum.HalfAnswered }, new object[] { open.Name, open.ProgressRate, open.AnswerStatus });
            // The mandatory question is still open.
            Assert.Throws<InvalidOperationException>(() => survey.CompleteSurveyTest(form));

            form.SurveyTestFormAnswerList = new List<SurveyTestFormAnswerDTO>
            {
                new SurveyTestFormAnswerDTO { QuestionId = 31, ChoiceId = 312, IsSelected = true },
                new SurveyTestFormAnswerDTO { QuestionId = 31, ChoiceId = 311, IsSelected = true },
            };
            // Both choices of question 31 are saved first, and then completion posts only 311. The
            // final score is 5, the score of 311 alone rather than 5 + 1, and 311 is the only
            // choice kept. The free text of question 32 survives because the later lists leave it
            // out.
            survey.SaveSurveyTestAnswers(form);
            form.SurveyTestFormAnswerList = new List<SurveyTestFormAnswerDTO> { new SurveyTestFormAnswerDTO { QuestionId = 31, ChoiceId = 311, IsSelected = true } };
            survey.CompleteSurveyTest(form);

            // HRSession.Run reads the assignment straight from the database, without going through
            // the controllers.
            var done = Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<SurveyTestAssignmentEntity>(7));
            Assert.Equal(5d, done.Score);
            Assert.NotNull(done.CompleteDate);
            var answers = (Ok<object>(survey.GetSurveyTestForm(3, 7)) as SurveyTestFormDTO).PreviousAnswerList;
            Assert.Equal(new object[] { "More tea", 311 }, new object[] { answers.Single(a => a.QuestionId == 32).FreeTextArea, answers.Single(a => a.QuestionId == 31).ChoiceId });
            // After completion, saving throws and the survey drops off the worker's open-survey
            // dashboard.
            Assert.Throws<InvalidOperationException>(() => survey.SaveSurveyTestAnswers(form));
            Assert.Empty((List<ObreVio.Objects.Domain.B2E.SurveyDashboardDTO>)Ok<object>(dashboard.GetSurvey()));
        }

        [Fact]
        public void A_survey_form_has_the_answer_entries_its_view_counts_and_gives_saved_text_and_dates_back()
        {
            // Single choice 41 (its choice 411 opens free-text sub-question 45), multiple choice 42, free text 43, date 44.
            HostFixture.Save(new SurveyTestEntity { SurveyTestId = 4, Header = "Onboarding" });
            // Each tuple is (question id, QuestionTypeId, ParentChoiceId). The question id also
            // serves as its order, and only 45 has a parent choice, 411.
            foreach (var q in new[] { (41L, 1, (long?)null), (42L, 2, (long?)null), (43L, 3, (long?)null), (44L, 4, (long?)null), (45L, 3, (long?)411) })
                HostFixture.Save(new SurveyTestQuestionDTO { QuestionId = q.Item1, SurveyTestId = 4, QuestionTypeId = q.Item2, ParentChoiceId = q.Item3, QuestionOrder = (int)q.Item1 });
            // Each tuple is (choice id, question id, HasSubQuestion). Only 411 is flagged, and the
            // choice id also serves as its order.
            foreach (var c in new[] { (411, 41L, 1), (412, 41L, 0), (421, 42L, 0), (422, 42L, 0) })
                HostFixture.Save(new SurveyTestChoiceDTO { ChoiceId = c.Item1, QuestionId = c.Item2, HasSubQuestion = c.Item3, ChoiceOrder = c.Item1 });
            // Assignment 55101's encrypted id held a '+', which an address gives back as a space.
            HostFixture.Save(new SurveyTestAssignmentEntity { AssignmentId = 55101, SurveyTestId = 4, EmployeeId = HostFixture.Worker, EndDate = DateTime.Today.AddDays(7) });
            var survey = _host.Controller<SurveyTestController>("survey_test/form");
            // The encrypted id is put into a query string and parsed back the way an address
            // delivers it. GetSurveyTestIdFromAssignmentId must still resolve that text to survey
            // 4.
            var sid = System.Net.Http.UriExtensions.ParseQueryString(new Uri("http://127.0.0.1/?sid=" + Dorlevel.HR.Lib.Encryption.GetAes("55101", true)))["sid"];
            Assert.Equal(4, Ok<object>(survey.GetSurveyTestIdFromAssignmentId(sid)));

            var form = Ok<object>(survey.GetSurveyTestForm(4, 55101)) as SurveyTestFormDTO;
            // Sub-question 45 is not among the top-level questions; it hangs under choice 411 of
            // question 41.
            Assert.Equal(new[] { 41L, 42L, 43L, 44L }, form.QuestionList.Select(q => q.QuestionId));
            Assert.Equal(45L, form.QuestionList[0].ChoiceList[0].SubQuestionList.Single().SubQuestionId);
            // The view's answer index: 41, then 45 under its choice, each choice of 42, 43, 44.
            Assert.Equal(new[] { "41", "45/411", "42:421", "42:422", "43", "44" }, form.SurveyTestFormAnswerList.Select(a => a.QuestionId + (a.ParentChoiceId != null ? "/" + a.ParentChoiceId : a.ChoiceId != null ? ":" + a.ChoiceId : "")));

            // What the form posts: the chosen radio's ChoiceId, the checked box, the texts and the date.
            form.SurveyTestFormAnswerList[0].ChoiceId = 411;
            // Index 1 is sub-question 45, and index 3 is choice 422 of question 42. Indexes 4 and
            // 5 are questions 43 and 44, following the order asserted above.
            form.SurveyTestFormAnswerList[1].FreeTextArea = "A mentor";
            form.SurveyTestFormAnswerList[3].IsSelected = true;
            form.SurveyTestFormAnswerList[4].FreeTextArea = "More tea";
            form.SurveyTestFormAnswerList[5].DateArea = new DateTime(2031, 5, 6);
            survey.SaveSurveyTestAnswers(form);

            // Reloading the form puts the saved values back in the same entries. The untouched
            // choice 421 reads false and the checked 422 reads true.
            var again = (Ok<object>(survey.GetSurveyTestForm(4, 55101)) as SurveyTestFormDTO).SurveyTestFormAnswerList;
            Assert.Equal(new object[] { 411, "A mentor", false, true, "More tea", new DateTime(2031, 5, 6) },
                new object[] { again[0].ChoiceId, again[1].FreeTextArea, again[2].IsSelected, again[3].IsSelected, again[4].FreeTextArea, again[5].DateArea });
        }

        [Fact]
        public void A_mandatory_sub_question_of_a_choice_not_chosen_does_not_hold_up_completing()
        {
            // Mandatory single choice 51, whose choice 511 opens mandatory free-text sub-question 55; 512 is chosen.
            HostFixture.Save(new SurveyTestEntity { SurveyTestId = 5, Header = "Exit" });
            HostFixture.Save(new SurveyTestQuestionDTO { QuestionId = 51, SurveyTestId = 5, QuestionTypeId = 1, QuestionOrder = 1, IsMandatory = true });
            HostFixture.Save(new SurveyTestQuestionDTO { QuestionId = 55, SurveyTestId = 5, QuestionTypeId = 3, ParentChoiceId = 511, QuestionOrder = 2, IsMandatory = true });
            HostFixture.Save(new SurveyTestChoiceDTO { ChoiceId = 511, QuestionId = 51, HasSubQuestion = 1, ChoiceOrder = 1 });
            HostFixture.Save(new SurveyTestChoiceDTO { ChoiceId = 512, QuestionId = 51, ChoiceOrder = 2 });
            HostFixture.Save(new SurveyTestAssignmentEntity { AssignmentId = 9, SurveyTestId = 5, EmployeeId = HostFixture.Worker, EndDate = DateTime.Today.AddDays(7) });
            var survey = _host.Controller<SurveyTestController>("survey_test/form");

            var form = Ok<object>(survey.GetSurveyTestForm(5, 9)) as SurveyTestFormDTO;
            // Only the top-level entry is filled, and nothing is written for sub-question 55.
            form.SurveyTestFormAnswerList[0].ChoiceId = 512;
            survey.CompleteSurveyTest(form);

            // A set CompleteDate is the evidence that completion went through, since nothing
            // returned by CompleteSurveyTest is checked.
            Assert.NotNull(Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<SurveyTestAssignmentEntity>(9)).CompleteDate);
        }
    }
}
