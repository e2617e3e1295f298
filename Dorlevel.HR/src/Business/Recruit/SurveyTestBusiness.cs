/*
 * Serves survey and test forms to employees and stores their answers, working on NHibernate
 * sessions handed out by HRSession. GetSurveyTestForm loads a test's questions and choices, hangs
 * sub-questions under the choices that open them, and lays out through FormAnswers one answer
 * entry per form slot, prefilled from earlier answers. Saving and completing both go through Save,
 * which checks the assignment, replaces the posted questions' answers and numbers new rows after
 * the highest AnswerId. Completing then checks mandatory questions, sums choice scores and stamps
 * the date, while GetAssignedSurveyList reports progress of open assignments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Recruit;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.SurveyTest;
using Dorlevel.HR.Lib;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.SurveyTest;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Recruit
{
    /// <summary>
    /// Surveys and tests assigned to employees: the form with its questions, choices and the answers
    /// given so far; answers are saved per question, and completing scores the chosen choices.
    /// </summary>
    public class SurveyTestBusiness : ISurveyTestBusiness
    {
        /// <summary>
        /// Returns null when no test has this id; otherwise a SurveyTestFormDTO holding top-level
        /// questions, earlier answers and the answer entries the view posts back.
        /// </summary>
        public object GetSurveyTestForm(int surveyTestId, int assignmentId)
        {
            return HRSession.Run(s =>
            {
                var test = s.Get<SurveyTestEntity>(surveyTestId);
                if (test == null)
                    return null;
                // Sub-questions come back in this same list; ties in QuestionOrder fall back to
                // QuestionId so the order is stable.
                var questions = s.CreateCriteria<SurveyTestQuestionDTO>().Add(Restrictions.Eq("SurveyTestId", surveyTestId))
                    .AddOrder(Order.Asc("QuestionOrder")).AddOrder(Order.Asc("QuestionId")).List<SurveyTestQuestionDTO>();
                // One extra query per question loads its choices in ChoiceOrder; the sub-question
                // copies built below share these same ChoiceList instances.
                foreach (var q in questions)
                    q.ChoiceList = s.CreateCriteria<SurveyTestChoiceDTO>().Add(Restrictions.Eq("QuestionId", (long?)q.QuestionId))
                        .AddOrder(Order.Asc("ChoiceOrder")).List<SurveyTestChoiceDTO>().ToList();
                // A question with a ParentChoiceId is a sub-question, shown under that choice.
                foreach (var c in questions.SelectMany(q => q.ChoiceList))
                    c.SubQuestionList = questions.Where(q => q.ParentChoiceId == c.ChoiceId).Select(q => new SurveyTestSubQuestionDTO
                    {
                        SubQuestionId = q.QuestionId, SubSurveyTestId = q.SurveyTestId, SubHtmlDesc = q.HtmlDesc, SubQuestionOrder = q.QuestionOrder,
                        SubQuestionTypeId = q.QuestionTypeId, SubWeight = q.Weight, SubGroupId = q.GroupId, SubDuration = q.Duration,
                        SubIsMandatory = q.IsMandatory, SubParentChoiceId = c.ChoiceId, SubUID = q.UID, SubChoiceList = q.ChoiceList
                    }).ToList();
                // Only questions without a parent choice go to QuestionList; sub-questions reach
                // the form only through their choice's SubQuestionList.
                var main = questions.Where(q => q.ParentChoiceId == null).ToList();
                // Read once, so every FormAnswers call filters this list instead of querying
                // again.
                var previous = Answers(s, assignmentId).ToList();
                // Entries start from top-level questions; FormAnswers itself descends into the
                // sub-questions of single-choice ones.
                return new SurveyTestFormDTO
                {
                    SurveyTestId = surveyTestId,
                    AssignmentId = assignmentId,
                    SurveyTestHeader = test.Header,
                    EvaluationDescription = test.EvaluationDescription,
                    EvaluationDetail = test.EvaluationDetail,
                    QuestionList = main,
                    PreviousAnswerList = previous,
                    SurveyTestFormAnswerList = main.SelectMany(q => FormAnswers(q.QuestionId, q.QuestionTypeId, null, q.ChoiceList, previous, assignmentId)).ToList()
                };
            });
        }

        /// <summary>The answers of each question in the form replace that question's earlier answers.</summary>
        public void SaveSurveyTestAnswers(SurveyTestFormDTO surveyTestForm)
        {
            // No mandatory check here, so a partly answered form can be saved and the assignment
            // stays open.
            HRSession.Write(s => Save(s, surveyTestForm));
        }

        /// <summary>Saves the answers, requires every mandatory question answered, then scores and closes the assignment.</summary>
        public void CompleteSurveyTest(SurveyTestFormDTO surveyTestForm)
        {
            // Save runs first, so the mandatory check and the score below see the answers just
            // posted.
            HRSession.Write(s =>
            {
                var assignment = Save(s, surveyTestForm);
                // Read after Save flushed its inserts, so it includes the new rows.
                var answers = Answers(s, assignment.AssignmentId);
                // A question counts as missing when it is mandatory, is either top-level or has
                // its parent choice chosen, and has no answer row; e.g. mandatory question 7 under
                // choice 30 is missing only if some answer has ChoiceId 30 and none has QuestionId
                // 7.
                var missing = s.CreateCriteria<SurveyTestQuestionDTO>().Add(Restrictions.Eq("SurveyTestId", assignment.SurveyTestId)).List<SurveyTestQuestionDTO>()
                    // A sub-question is asked only when its choice is chosen.
                    .Where(q => q.IsMandatory == true && (q.ParentChoiceId == null || answers.Any(a => a.ChoiceId == q.ParentChoiceId))
                        && answers.All(a => a.QuestionId != q.QuestionId)).Select(q => q.QuestionId).ToList();
                if (missing.Count > 0)
                    throw new InvalidOperationException("Mandatory questions are not answered: " + string.Join(", ", missing));
                // Each answer with a choice adds that choice's Score, and a missing choice or null
                // Score adds 0; e.g. chosen choices scoring 2 and 3 plus a free-text answer give
                // 5.
                assignment.Score = answers.Where(a => a.ChoiceId.HasValue).Sum(a => (double?)s.Get<SurveyTestChoiceDTO>(a.ChoiceId.Value)?.Score ?? 0);
                assignment.CompleteDate = DateTime.Now;
                s.Update(assignment);
            });
        }

        /// <summary>
        /// Returns 0 when no assignment has this id.
        /// </summary>
        public object GetSurveyTestIdFromAssignmentId(int p0)
        {
            return HRSession.Run(s => s.Get<SurveyTestAssignmentEntity>(p0)?.SurveyTestId ?? 0);
        }

        /// <summary>The employee's assignments that are not completed yet, with how far they are answered (percent).</summary>
        public object GetAssignedSurveyList(int employeeId)
        {
            // Only assignments with no CompleteDate, the soonest EndDate first.
            return HRSession.Run(s => s.CreateCriteria<SurveyTestAssignmentEntity>().Add(Restrictions.Eq("EmployeeId", employeeId))
                .Add(Restrictions.IsNull("CompleteDate")).AddOrder(Order.Asc("EndDate")).List<SurveyTestAssignmentEntity>().Select(a =>
                {
                    var test = s.Get<SurveyTestEntity>(a.SurveyTestId);
                    // Total counts every question of the test, sub-questions included, while
                    // answered counts distinct question ids with a row, so a multiple-choice
                    // question with two rows counts once; 3 of 4 gives 75 and HalfAnswered, and a
                    // test with no questions gives 0 and NotAnswered.
                    var total = s.CreateCriteria<SurveyTestQuestionDTO>().Add(Restrictions.Eq("SurveyTestId", a.SurveyTestId)).SetProjection(Projections.RowCount()).UniqueResult<int>();
                    var answered = Answers(s, a.AssignmentId).Select(x => x.QuestionId).Distinct().Count();
                    return new SurveyDashboardDTO
                    {
                        SurveyTestId = a.SurveyTestId,
                        AssignmentId = a.AssignmentId,
                        TotalQuestion = total,
                        AnsweredQuestion = answered,
                        ProgressRate = total == 0 ? 0 : Math.Round(100.0 * answered / total, 2),
                        AnswerStatus = answered == 0 ? SurveyAnswerStatusEnum.NotAnswered : answered < total ? SurveyAnswerStatusEnum.HalfAnswered : SurveyAnswerStatusEnum.AnswerCompleted,
                        Name = test?.Header,
                        Description = test?.EvaluationDescription,
                        EndDate = a.EndDate,
                        EncryptedSurveyTestId = Encryption.GetAes(a.SurveyTestId.ToString(), true),
                        EncryptedAssignmentId = Encryption.GetAes(a.AssignmentId.ToString(), true)
                    };
                }).ToList());
        }

        public B2ESurveyViewData GetB2EViewData(int employeeId)
        {
            // Builds the full dashboard list only to test whether it is empty; the cast holds
            // because that method ends in ToList.
            return new B2ESurveyViewData { WidgetVisible = ((List<SurveyDashboardDTO>)GetAssignedSurveyList(employeeId)).Count > 0 };
        }

        /// <summary>
        /// Throws KeyNotFoundException when the assignment is unknown or belongs to another test,
        /// and InvalidOperationException when it is already completed.
        /// </summary>
        private static SurveyTestAssignmentEntity Save(ISession s, SurveyTestFormDTO form)
        {
            var assignment = s.Get<SurveyTestAssignmentEntity>(form.AssignmentId);
            if (assignment == null || assignment.SurveyTestId != form.SurveyTestId)
                throw new KeyNotFoundException("Survey assignment " + form.AssignmentId + " not found.");
            if (assignment.CompleteDate.HasValue)
                throw new InvalidOperationException("Survey assignment " + form.AssignmentId + " is already completed.");
            var given = form.SurveyTestFormAnswerList ?? new List<SurveyTestFormAnswerDTO>();
            // Only questions present in the post lose their earlier answers; others keep theirs,
            // and a null or empty list deletes nothing.
            var questions = new HashSet<long>(given.Select(a => a.QuestionId));
            foreach (var old in Answers(s, assignment.AssignmentId).Where(a => questions.Contains(a.QuestionId)))
                s.Delete(old);
            // Flushes the deletes before the max query and the inserts, so old rows are gone
            // before new ones are written.
            s.Flush();
            // New ids continue from the highest AnswerId over all assignments, 0 when the table is
            // empty; with a maximum of 41 the saved rows get 42, 43 and so on. Entries with
            // nothing chosen, no text and no date are not stored, and ChoiceId is kept only for a
            // selected or single-choice entry.
            var next = Convert.ToInt64(s.CreateCriteria<SurveyTestAnswerDTO>().SetProjection(Projections.Max("AnswerId")).UniqueResult() ?? 0L);
            // A single-choice question (1) posts its chosen ChoiceId without IsSelected.
            foreach (var a in given.Where(a => a.IsSelected || a.QuestionTypeId == 1 && a.ChoiceId.HasValue || !string.IsNullOrEmpty(a.FreeTextArea) || a.DateArea.HasValue))
                s.Save(new SurveyTestAnswerDTO
                {
                    AnswerId = ++next,
                    AssignmentId = assignment.AssignmentId,
                    QuestionId = a.QuestionId,
                    ParentQuestionId = a.ParentQuestionId,
                    ChoiceId = a.IsSelected || a.QuestionTypeId == 1 ? a.ChoiceId : null,
                    FreeTextArea = a.FreeTextArea,
                    DateArea = a.DateArea
                });
            // Writes the inserts now, so a later Answers query in the same session returns them.
            s.Flush();
            return assignment;
        }

        /// <summary>
        /// The entries of SurveyTestFormAnswerList that the form view indexes (its answerIndexCounter), in its order, with
        /// what the form posts for each and the answer saved so far: one for a date (4) or free-text (3) question, one for
        /// each choice of a multiple-choice one (2), and one for a single-choice one (1) followed, when it is not itself a
        /// sub-question, by those of the sub-questions of its choices whose HasSubQuestion is not 0. Other types have none.
        /// </summary>
        private static IEnumerable<SurveyTestFormAnswerDTO> FormAnswers(long questionId, int? typeId, int? parentChoiceId, List<SurveyTestChoiceDTO> choices,
            List<SurveyTestAnswerDTO> previous, long assignmentId)
        {
            // Text and date are taken from the first saved row of the question; a selection is
            // matched against any of its rows.
            var saved = previous.Where(a => a.QuestionId == questionId).ToList();
            SurveyTestFormAnswerDTO Entry(int? choiceId) => new SurveyTestFormAnswerDTO
            {
                QuestionId = questionId, QuestionTypeId = typeId, ChoiceId = choiceId, ParentChoiceId = parentChoiceId, AssignmentId = assignmentId,
                IsSelected = choiceId.HasValue && saved.Any(a => a.ChoiceId == choiceId),
                FreeTextArea = saved.FirstOrDefault()?.FreeTextArea, DateArea = saved.FirstOrDefault()?.DateArea
            };
            // Free-text and date questions have a single entry with no choice.
            if (typeId == 3 || typeId == 4)
                return new[] { Entry(null) };
            // A multiple-choice question has one entry per choice, in choice order, each selected
            // when a saved row has that choice.
            if (typeId == 2)
                return choices.Select(c => Entry(c.ChoiceId));
            // Any other type adds nothing to the posted list.
            if (typeId != 1)
                return Enumerable.Empty<SurveyTestFormAnswerDTO>();
            // Goes only one level deep: sub-question entries get a parentChoiceId, so their own
            // choices' sub-questions are skipped. E.g. single-choice Q1 with choice A
            // (HasSubQuestion 1, two sub-questions) and choice B (0) gives Q1, then the entries of
            // A's two sub-questions.
            var subQuestions = parentChoiceId != null ? Enumerable.Empty<SurveyTestFormAnswerDTO>() : choices.Where(c => c.HasSubQuestion != 0)
                .SelectMany(c => c.SubQuestionList.SelectMany(q => FormAnswers(q.SubQuestionId, q.SubQuestionTypeId, c.ChoiceId, q.SubChoiceList, previous, assignmentId)));
            // The single-choice entry carries the saved ChoiceId, so it comes back selected when
            // an answer was saved.
            return new[] { Entry(saved.FirstOrDefault()?.ChoiceId) }.Concat(subQuestions);
        }

        /// <summary>
        /// Rows come back in AnswerId order, the order Save numbered them.
        /// </summary>
        private static IList<SurveyTestAnswerDTO> Answers(ISession s, long assignmentId)
        {
            return s.CreateCriteria<SurveyTestAnswerDTO>().Add(Restrictions.Eq("AssignmentId", assignmentId)).AddOrder(Order.Asc("AnswerId")).List<SurveyTestAnswerDTO>();
        }
    }
}
