/*
 * Runs the organisation controllers against the shared host: a personnel request the manager adds
 * and may change only while it waits, an organisation chart of three nodes read with different
 * filters, company documents and position competences. Each test seeds its own reference rows
 * through HostFixture.Save and then calls controller actions as the manager or the worker. Results
 * are unwrapped with Ok, which also checks that the action answered 200 with exactly the expected
 * content type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Entity.Organisation;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.CompanyDocument;
using HR.Rest.WebApi.Controllers.v1.Organisation;
using HR.Rest.WebApi.Controllers.v1.Organizational;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Recruitment;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>Personnel requests, the organisation chart with its empty positions and team, company documents, position competences.</summary>
    public class OrganisationTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public OrganisationTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Fails unless the result is exactly OkNegotiatedContentResult&lt;T&gt;, so T must be the
        /// type the action declares, which is often object.
        /// </summary>
        private static T Ok<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<T>>(result).Content;

        [Fact]
        public void A_personnel_request_is_added_read_with_its_languages_and_only_changes_while_waiting()
        {
            // Seeds the position, language and level codes that the request below points to by
            // code alone.
            HostFixture.Save(new PositionDTO { Code = "DEV", Name = "Developer" });
            HostFixture.Save(new LanguageDTO { Code = 1, Name = "English" });
            HostFixture.Save(new ForeignLanguageLevelDTO { Code = 3, Name = "Good" });
            var recruitment = _host.Controller<RecruitmentController>("recruitment", "manager");
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(recruitment.AddRecruitmentRequest(new RecruitmentRootDTO
            {
                Position = new OrgPositionDTO { Code = "DEV" },
                PersonalCount = "2",
                RequestedDateOfWork = new DateTime(2030, 9, 1),
                Language = new LanguageDTO { Code = 1 },
                ReadingLevel = new ForeignLanguageLevelDTO { Code = 3 },
                Description = "Two developers"
            })).StatusCode);

            // The string "2" in PersonalCount comes back as the number 2, and a new request starts
            // as Waiting; Single also proves the manager sees just this one request.
            var mine = Ok<PagedResult<RecruitmentDTO>>(recruitment.Get()).Items.Single();
            Assert.Equal(new object[] { "Developer", 2, ConfirmationEnum.Waiting }, new object[] { mine.Position.Name, mine.PersonnelCount, mine.Status });
            var request = Ok<RecruitmentRootDTO>(recruitment.GetRequest(mine.Id));
            // NameSurname is the requesting manager; the single language entry is built from the
            // request's Language and ReadingLevel.
            Assert.Equal(new object[] { "Mert Yilmaz", "Two developers", "English", "Good" }, new object[] { request.NameSurname, request.Description, request.LanguageList.Single().Language.Name, request.LanguageList.Single().ReadingLevel.Name });

            request.PersonalCount = "3";
            Assert.Equal(HttpStatusCode.OK, Assert.IsType<StatusCodeResult>(recruitment.UpdateRecruitmentRequest(request)).StatusCode);
            // After the update there is still exactly one language entry, so updating does not add
            // a second one.
            Assert.Single((List<PerRequestLanguageInfoDTO>)Ok<object>(recruitment.GetLanguages(mine.Id)));
            // Sets the status directly in the database, without going through the controller, to
            // reach the accepted state.
            Dorlevel.HR.DataAccess.HRSession.Write(s => { var r = s.Get<RecruitmentRequestEntity>(mine.Id); r.Status = ConfirmationEnum.Accepted; s.Update(r); });
            // Once the request is accepted, both updating and deleting answer 500.
            Assert.Equal(HttpStatusCode.InternalServerError, Assert.IsType<StatusCodeResult>(recruitment.UpdateRecruitmentRequest(request)).StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, Assert.IsType<StatusCodeResult>(recruitment.DeleteRecruitmentRequest(mine.Id)).StatusCode);
            // Still "3", the value written by the update made while the request was waiting.
            Assert.Equal("3", Ok<RecruitmentRootDTO>(recruitment.GetRequest(mine.Id)).PersonalCount);
        }

        [Fact]
        public void The_chart_runs_from_the_manager_down_shows_empty_positions_and_details_and_the_team()
        {
            HostFixture.Save(new PositionDTO { Code = "MGR", Name = "Manager" });
            HostFixture.Save(new PositionDTO { Code = "ANL", Name = "Analyst" });
            HostFixture.Save(new OrgDepartmentDTO { Code = "IT", Name = "Information" });
            // Node 1 is the manager at the root; node 2 is the worker under it, and node 3 is a
            // second analyst position that has no employee.
            HostFixture.Save(new OrgChartNodeEntity { IncKeyNo = 1, PositionCode = "MGR", EmployeeId = HostFixture.Manager, DepartmentCode = "IT" });
            HostFixture.Save(new OrgChartNodeEntity { IncKeyNo = 2, ParentIncKeyNo = 1, PositionCode = "ANL", EmployeeId = HostFixture.Worker, DepartmentCode = "IT" });
            HostFixture.Save(new OrgChartNodeEntity { IncKeyNo = 3, ParentIncKeyNo = 1, PositionCode = "ANL", DepartmentCode = "IT" });

            var scenario = _host.Controller<ScenarioController>("scenario", "manager");
            // By default empty positions are left out, so the chart lists the manager, then the
            // worker.
            var chart = (ScenarioRootDTO)Ok<object>(scenario.Get(new OrgChartFilterDTO()));
            Assert.Equal(new[] { "Mert Yilmaz", "Ece Arslan" }, chart.ScenarioList.Select(n => n.FullName));
            // ShowEmptyNode adds node 3, which gives three nodes.
            Assert.Equal(3, ((ScenarioRootDTO)Ok<object>(scenario.Post(new OrgChartFilterDTO { ShowEmptyNode = true }))).ScenarioList.Count);
            // Level "0" with employee 81 narrows the chart to the worker's own node.
            Assert.Single(((ScenarioRootDTO)Ok<object>(scenario.Get(new OrgChartFilterDTO { Level = "0", EmployeeId = "81" }))).ScenarioList);

            // Asked as the worker, node 3 is the only empty analyst position, in department
            // "Information", and its level is 1 because its parent is the root.
            var empty = Ok<PagedResult<ScenarioItemDTO>>(_host.Controller<ScenarioController>("scenario/empty_positions").GetEmptyPositions("ANL")).Items.Single();
            Assert.Equal(new object[] { 3, "Information", "Analyst", 1 }, new object[] { empty.Id, empty.DepartmentName, empty.PositionName, empty.Level });
            var detail = Ok<PositionDetailDTO>(scenario.GetPositionDetail(2));
            // The supervisor name comes from the employee on the parent node, node 1.
            Assert.Equal(new[] { "Ece Arslan", "Mert Yilmaz", "Analyst" }, new[] { detail.NameSurname, detail.SupervisorNameSurname, detail.Position });

            // Level 1 of the manager's team is the worker, with the analyst position code taken
            // from node 2.
            var team = Ok<PagedResult<EmployeeCustomSearchDTO>>(_host.Controller<ScenarioController>("scenario/myteam_member_employee", "manager").GetMyTeamSearch(new MyTeamFilterDTO { Level = 1 })).Items.Single();
            Assert.Equal(new object[] { HostFixture.Worker, "ANL" }, new object[] { team.EmployeeId, team.PositionCode });
        }

        [Fact]
        public void The_team_search_without_a_filter_body_answers_the_team()
        {
            // A missing filter body must still give a 200 with a paged team result instead of
            // failing.
            Ok<PagedResult<EmployeeCustomSearchDTO>>(_host.Controller<ScenarioController>("scenario/myteam_member_employee", "manager").GetMyTeamSearch(null));
        }

        [Fact]
        public void Company_documents_list_without_content_and_position_competences_are_marked()
        {
            HostFixture.Save(new DocumentGroupDTO { Id = 5, Code = "HB", Name = "Handbooks" });
            HostFixture.Save(new DocumentDTO { Id = 50, FileName = "handbook.pdf", DocumentGroupId = 5, Content = new byte[] { 1, 2, 3 } });
            // The company document points to document 50, which belongs to group 5.
            HostFixture.Save(new CompanyDocumentDTO { Code = 1, Id = -1, DocumentId = 50 });
            var documents = _host.Controller<CompanyDocumentController>("common_documents");
            var listed = ((List<CompanyDocumentDTO>)Ok<object>(documents.Get())).Single();
            // The list carries the file name and the group name but leaves Content null.
            Assert.Equal(new object[] { "handbook.pdf", "Handbooks", null }, new object[] { listed.Document.FileName, listed.Document.DocumentGroup.Name, listed.Document.Content });
            // Fetching one document by id returns its bytes.
            Assert.Equal(new byte[] { 1, 2, 3 }, ((DocumentDTO)Ok<object>(documents.GetDocument(50))).Content);

            HostFixture.Save(new PositionDTO { Code = "QA", Name = "Tester" });
            HostFixture.Save(new CompetenceDTO { Code = 1, Name = "Care" });
            HostFixture.Save(new CompetenceDTO { Code = 2, Name = "Speed" });
            // Position QA has only competence 2.
            HostFixture.Save(new PositionCompetenceEntity { Id = 1, PositionCode = "QA", CompetenceCode = 2 });
            var list = Ok<PagedResult<PositionCompetenceDTO>>(_host.Controller<PositionInformationController>("positionInformation/positionInformationList").GetPositionInformation("QA")).Items;
            // Every competence is listed for the position in code order, and only Speed (code 2)
            // is flagged.
            Assert.Equal(new[] { false, true }, list.Select(c => c.hasCompetence));
        }
    }
}
