/*
 * Walks one performance period from target setting to the final result, and checks weight limits,
 * realisation conditions and group-based scoring. Period seeds the shared period data once and
 * then adds a worker record with its own id pe, so the two tests never share target groups or
 * evaluators. Detail adds target details as the manager, and Filled fetches an evaluator's form
 * and writes scores into its details in the order the form lists them. The main test depends on
 * the order of calls: complete the targets, let the employee confirm, let the supervisor confirm,
 * have both evaluators save and confirm, then make the last confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Results;
using Dorlevel.HR.Business.Interfaces.Performance;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Performance;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>A performance period: targets defined and confirmed, evaluations filled, scored and confirmed.</summary>
    public class PerformanceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public PerformanceTests(HostFixture host)
        {
            _host = host;
        }

        private static T Ok<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<T>>(result).Content;

        /// <summary>Main period 1 (scales 1: 0–50, 2: 50–80, 3: 80–100), interim period 1, the worker evaluated with two target groups (60 and 40) set by the manager.</summary>
        private static void Period(int pe)
        {
            // The period, its scales and its groups are saved only if main period 1 is missing, so
            // whichever test runs first seeds them and the other reuses them.
            if (Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<PerformanceMainPeriodAllDTO>(1)) == null)
            {
                HostFixture.Save(new PerformanceMainPeriodAllDTO { MainPeriodId = 1, MainPeriodName = "2030", MainPeriodBeginDate = new DateTime(2030, 1, 1), MainPeriodEndDate = new DateTime(2030, 12, 31), ScaleType = ScaleTypeEnum.Score, GradingType = GradingEvaluationEnum.PersonBased, ShownScaleMaxValue = 100 });
                HostFixture.Save(new PerformanceMainPeriodScaleDTO { Id = 1, MainPeriodId = 1, ScaleValue = 1, RangeStartValue = 0, RangeFinishValue = 50, Explanation = "Below" });
                // Lower bounds of 50.01 and 80.01 keep the three ranges from overlapping, so a
                // score of 80 is scale 2 and 80.4 is scale 3.
                HostFixture.Save(new PerformanceMainPeriodScaleDTO { Id = 2, MainPeriodId = 1, ScaleValue = 2, RangeStartValue = 50.01m, RangeFinishValue = 80, Explanation = "Meets" });
                HostFixture.Save(new PerformanceMainPeriodScaleDTO { Id = 3, MainPeriodId = 1, ScaleValue = 3, RangeStartValue = 80.01m, RangeFinishValue = 100, Explanation = "Above" });
                HostFixture.Save(new PerformanceInterimPeriodDTO { InterimPeriodId = 1, MainPeriodId = 1, InterimPeriodName = "H1", InterimPeriodBeginDate = new DateTime(2030, 1, 1), InterimPeriodEndDate = new DateTime(2030, 6, 30), Status = StatuEnum.InProgress });
                HostFixture.Save(new PerformanceTargetGroupDTO { Code = 1, Name = "Sales" });
                HostFixture.Save(new PerformanceTargetGroupDTO { Code = 2, Name = "Teamwork" });
            }
            // Ids are derived from pe, so for pe 1 the groups and evaluators are 11 and 12, and
            // for pe 2 they are 21 and 22.
            HostFixture.Save(new PerformanceEmployeeDTO { InterimPeriodEmployeeId = pe, InterimPeriodId = 1, EmployeeCode = HostFixture.Worker, Status = FormStatusEnum.Active, TargetInputConfirmation = PerfConfirmationEnum.TargetsDefining });
            HostFixture.Save(new PerformanceEmployeeTargetGroupDTO { EmployeeTargetGroupId = pe * 10 + 1, InterimEmployeeCode = pe, TargetGroupCode = 1, Weight = 60, TargetSetterEmployeeCode = HostFixture.Manager, TargetSetterType = TargetSetterTypeEnum.Supervisor, IsTargetSetCompleted = YesNoEnum.No });
            HostFixture.Save(new PerformanceEmployeeTargetGroupDTO { EmployeeTargetGroupId = pe * 10 + 2, InterimEmployeeCode = pe, TargetGroupCode = 2, Weight = 40, TargetSetterEmployeeCode = HostFixture.Manager, TargetSetterType = TargetSetterTypeEnum.Supervisor, IsTargetSetCompleted = YesNoEnum.No });
            // The manager evaluates as supervisor in order 2 and the worker evaluates himself in
            // order 1; evaluator ids follow pe the same way as the group ids.
            HostFixture.Save(new PerformanceEmployeeEvaluatorDTO { EvaluatorId = pe * 10 + 1, InterimEmployeeCode = pe, EvaluatorEmployeeCode = HostFixture.Manager, EvaluatorGroupType = EvaluatorTypeEnum.Supervisor, Confirmation = EvaluationConfirmationEnum.Waiting, Order = 2 });
            HostFixture.Save(new PerformanceEmployeeEvaluatorDTO { EvaluatorId = pe * 10 + 2, InterimEmployeeCode = pe, EvaluatorEmployeeCode = HostFixture.Worker, EvaluatorGroupType = EvaluatorTypeEnum.Himself, Confirmation = EvaluationConfirmationEnum.Waiting, Order = 1 });
        }

        private int Detail(int group, double weight, string explanation)
        {
            // Adds a free-text detail as the manager and returns the new detail id.
            return Ok<int>(_host.Controller<PerformanceEmployeeTargetGroupDetailController>("performance_employee_target_group_detail/add_and_get_id", "manager")
                .AddPerformanceEmployeeTargetGroupDetailAndGetId(new PerformanceEmployeeTargetGroupDetailDTO { EmployeeTargetGroupCode = group, Weight = weight, Explanation = explanation, ObjectType = TargetGroupObjectTypeEnum.FreeText }));
        }

        /// <summary>The evaluator's form with the detail scores filled in by sequence.</summary>
        private PerformanceEvaluationFormDTO Filled(string user, int pe, params double[] scores)
        {
            var form = (PerformanceEvaluationFormDTO)Ok<object>(_host.Controller<PerformanceController>("performance/performance_evaluation_form_for_evaluation/" + pe, user).GetPerformanceEvaluationFormForEvaluation(pe));
            // The evaluator must be allowed to edit the form before scores are written into it.
            Assert.True(form.FormEdit);
            var details = form.EvaluationFormTargetGroupEvaluationList.SelectMany(g => g.TargetDetailEvaluationList).ToList();
            // Scores are matched to details by position, so for pe 1 they go to Revenue, New
            // clients and Helps colleagues, in that order.
            for (var i = 0; i < scores.Length; i++) details[i].Score = scores[i];
            return form;
        }

        [Fact]
        public void Targets_are_defined_and_confirmed_then_two_evaluators_score_the_form_and_the_result_is_confirmed()
        {
            Period(1);
            // Group 11 (Sales) gets details weighted 70 and 30; group 12 (Teamwork) gets one
            // detail weighted 100.
            var sales1 = Detail(11, 70, "Revenue");
            Detail(11, 30, "New clients");
            Detail(12, 100, "Helps colleagues");

            var targets = _host.Controller<PerformanceEmployeeController>("performance_employee", "manager");
            Assert.True(Ok<object>(_host.Controller<PerformanceController>("performance", "manager").IsDefineTargetOperationsTabVisibleToEmployee()) is true);
            targets.SaveAndCompleteTargetDefines(1);
            // The supervisor cannot confirm before the employee has confirmed.
            Assert.Throws<InvalidOperationException>(() => targets.ConfirmTargetsAsSupervisor(1));
            // Without a user argument the controller acts as the worker, so this is the employee's
            // confirmation.
            _host.Controller<PerformanceEmployeeController>("performance_employee").ConfirmTargetsAsEmployee(1);
            targets.ConfirmTargetsAsSupervisor(1);
            // Confirmed targets no longer change.
            Assert.Throws<InvalidOperationException>(() => Detail(11, 0, "Late"));

            var grid = Ok<PagedResult<PerformanceGridDTO>>(_host.Controller<PerformanceController>("performance/performance_grids", "manager")
                .GetPerformanceGrids(1, PerformanceTabEnum.WaitingEvaluationOperations, PerformanceRoleEnum.MyTeam)).Items.Single();
            // The manager sees one waiting evaluation for the worker, with editing of the form
            // enabled.
            Assert.Equal(new object[] { "Ece Arslan", PerformanceProcessEnum.Evaluation, true }, new object[] { grid.PerformanceEmployeeNameSurname, grid.PerformanceProcess, grid.GridActions[PerformanceGridActionEnum.EDIT_EVALUATION_FORM].Enabled });

            var performance = _host.Controller<PerformanceController>("performance", "manager");
            var managerForm = Filled("manager", 1, 80, 60, 90);
            // Sales (70/30): 74; teamwork: 90; the form (60/40): 80.4.
            Assert.Equal(80.4, (double?)Ok<object>(performance.CalculateTargetBasedPerformanceScoreForScore(managerForm)));
            performance.SaveAndConfirmEvaluations(managerForm);
            // After confirming, the manager can no longer save the form, and the last confirmation
            // fails while the worker's own evaluation is still waiting.
            Assert.Throws<InvalidOperationException>(() => performance.SaveEvaluations(managerForm));
            Assert.Throws<InvalidOperationException>(() => performance.LastConfirmEvaluations(1));

            var self = _host.Controller<PerformanceController>("performance");
            // The worker scores all three details 100, so his own form comes to 100.
            self.SaveAndConfirmEvaluations(Filled("worker", 1, 100, 100, 100));
            // With both evaluators confirmed, the last confirmation goes through.
            performance.LastConfirmEvaluations(1);

            var result = Ok<PagedResult<PerformanceEvaluationResultDTO>>(_host.Controller<PerformanceEmployeeController>("performance_employee/my_evaluation_results").GetMyPerformanceEvaluationResults()).Items.Single();
            // 90.2 is the mean of the manager's 80.4 and the worker's 100, and it falls in scale 3
            // (80.01–100).
            Assert.Equal("90.2 (3)", result.EvalutionResult);
            var evaluators = (PerformanceResultDTO)Ok<object>(performance.GetEvaluatorResults(1, 1, HostFixture.Worker));
            // For Revenue, evaluator 11 (the manager) gave 80 and evaluator 12 (the worker) gave
            // 100.
            Assert.Equal(new[] { "80", "100" }, evaluators.PerformanceResultTargetList.Single(t => t.GroupId == 11 && t.TargetNo == 1).PerformanceResultEvaluatorList.OrderBy(e => e.EvaluatorId).Select(e => e.Grade));
            Assert.Equal("Above", evaluators.PerformanceMainPeriodScale.Explanation);
            // Looking up a detail by its id returns that same detail.
            Assert.Equal(sales1, ((PerformanceEmployeeTargetGroupDetailDTO)Ok<object>(_host.Controller<PerformanceEmployeeTargetGroupDetailController>("x").GetPerformanceEmployeeTargetGroupDetailByEmployeeTargetGroupDetId(sales1))).EmployeeTargetGroupDetId);
        }

        [Fact]
        public void Group_weights_limit_details_and_realisation_conditions_give_the_first_matching_score()
        {
            Period(2);
            var revenue = Detail(21, 80, "Revenue");
            // Adding 30 to group 21, which already holds 80, would come to 110, so validation
            // returns a non-empty message.
            Assert.NotEqual("", Ok<object>(_host.Controller<PerformanceController>("performance").ValidatePerformanceEmployeeTargetGroupWeight(new PerformanceEmployeeTargetGroupDetailDTO { EmployeeTargetGroupCode = 21, Weight = 30 })));
            // Actually adding that detail is refused.
            Assert.Throws<InvalidOperationException>(() => Detail(21, 30, "Too much"));

            var conditions = _host.Resolve<IPerformanceEmployeeTargetGroupDetailConditionBusiness>();
            var list = new List<PerformanceEmployeeTargetGroupDetailConditionDTO>
            {
                new PerformanceEmployeeTargetGroupDetailConditionDTO { TargetGroupDetailId = revenue, Operator = TargetRealizationConditionOperatorEnum.GreaterThanOrEqual, RealizationValue = 1000, EvaluationScore = 100 },
                new PerformanceEmployeeTargetGroupDetailConditionDTO { TargetGroupDetailId = revenue, Operator = TargetRealizationConditionOperatorEnum.GreaterThanOrEqual, RealizationValue = 500, EvaluationScore = 60 },
            };
            // This lone condition, with a score of 101, is refused.
            Assert.Throws<ArgumentException>(() => conditions.Validate(21, new List<PerformanceEmployeeTargetGroupDetailConditionDTO> { new PerformanceEmployeeTargetGroupDetailConditionDTO { Operator = TargetRealizationConditionOperatorEnum.Equal, RealizationValue = 1, EvaluationScore = 101 } }));
            conditions.Validate(21, list);
            conditions.SaveOrUpdate(list);
            // The first matching condition wins: 1200 meets ">= 1000" and scores 100; 700 fails
            // that but meets ">= 500" and scores 60; 100 meets neither and gives null.
            Assert.Equal(100d, conditions.GetEvaluationScoreByRealizationValue(revenue, 1200));
            Assert.Equal(60d, conditions.GetEvaluationScoreByRealizationValue(revenue, 700));
            Assert.Null(conditions.GetEvaluationScoreByRealizationValue(revenue, 100));

            // Group based: the groups' own scores weighted 60/40.
            var form = new PerformanceEvaluationFormDTO
            {
                EvaluationFormTargetGroupEvaluationList = new List<PerformanceEvaluationFormTargetGroupEvaluationDTO>
                {
                    new PerformanceEvaluationFormTargetGroupEvaluationDTO { TargetGroupEvaluation = new PerformanceEmpTargetGroupEvaluationDTO { EmployeeTargetGroupCode = 21, Score = 50, Scale = 1 } },
                    new PerformanceEvaluationFormTargetGroupEvaluationDTO { TargetGroupEvaluation = new PerformanceEmpTargetGroupEvaluationDTO { EmployeeTargetGroupCode = 22, Score = 100, Scale = 3 } },
                }
            };
            var performance = _host.Controller<PerformanceController>("performance");
            // Scores: 50 × 0.6 + 100 × 0.4 = 30 + 40 = 70.
            Assert.Equal(70d, (double?)Ok<object>(performance.CalculateTargetGroupBasedPerformanceScoreForScore(form)));
            // Scale values: 1 × 0.6 + 3 × 0.4 = 0.6 + 1.2 = 1.8.
            Assert.Equal(1.8, (double?)Ok<object>(performance.CalculateTargetGroupBasedPerformanceScoreForScale(form)));
        }
    }
}
