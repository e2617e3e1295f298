/*
 * Exercises absence type reasons, earned leaves and absence documents through controllers resolved
 * from HostFixture. It checks the result types and status codes the controllers return, and reads
 * back through the business adapters. Each test makes its own records (absence type codes T1 and
 * DOC, employee 700 for earned leaves, employee 500 for documents). This lets the tests share the
 * fixture's single database without depending on one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Http.Results;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.Api.Leave;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Absence;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Enums;
using Xunit;

namespace HRLeave.Tests
{
    /// <summary>Absence types and their reasons, earned leaves and absence documents through their controllers.</summary>
    public class AbsenceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public AbsenceTests(HostFixture host)
        {
            _host = host;
        }

        [Fact]
        public void Absence_types_and_their_reasons_are_kept_and_listed_together()
        {
            // LeaveTests.AbsenceType returns the id of the new type; here it is created with
            // reasonRequired set to Yes.
            var typeId = LeaveTests.AbsenceType(_host, "T1", reasonRequired: YesNoEnum.Yes);
            var reasons = _host.Controller<AbsenceTypeReasonController>("absence_types/" + typeId + "/reasons");
            var created = Assert.IsType<CreatedNegotiatedContentResult<AbsenceTypeReasonDTO>>(reasons.Post(typeId, new AbsenceTypeReasonDTO { AbsenceTypeId = typeId, Code = "R1", Name = "Wedding" }));
            // The Location is the request URL plus the new reason's id, so it depends on the path
            // given to Controller above.
            Assert.Equal("http://127.0.0.1:9000/api/v1/absence_types/" + typeId + "/reasons/" + created.Content.AbsenceTypeReasonId, created.Location.ToString());
            // The body's AbsenceTypeId (typeId + 1) differs from the route's typeId, so the post
            // is refused. R2 is never saved, which is why the list below holds one reason.
            Assert.IsType<BadRequestResult>(reasons.Post(typeId, new AbsenceTypeReasonDTO { AbsenceTypeId = typeId + 1, Code = "R2" }));

            var list = Assert.IsType<OkNegotiatedContentResult<PagedResult<AbsenceTypeReasonDTO>>>(_host.Controller<AbsenceTypeReasonController>("absence_types/" + typeId + "/reasons").Get(typeId)).Content;
            Assert.Equal("Wedding", list.Items.Single().Name);
            // The list comes back as object content and must be cast to List<AbsenceTypeDTO>. The
            // reasons are read from the type itself, not from the reason controller.
            var types = Assert.IsType<OkNegotiatedContentResult<object>>(_host.Controller<AbsenceTypeController>("absence_types/absence_type_list").GetAbsenceTypeList()).Content;
            Assert.Equal("R1", ((List<AbsenceTypeDTO>)types).Single(t => t.AbsenceTypeId == typeId).AbsenceTypeReason.Single().Code);

            Assert.Equal(HttpStatusCode.NoContent, Assert.IsType<StatusCodeResult>(_host.Controller<AbsenceTypeReasonController>("x").Delete(typeId, created.Content.AbsenceTypeReasonId)).StatusCode);
            // Deleting the same reason again answers NotFound rather than NoContent.
            Assert.IsType<NotFoundResult>(_host.Controller<AbsenceTypeReasonController>("x").Delete(typeId, created.Content.AbsenceTypeReasonId));
        }

        [Fact]
        public void Earned_leaves_are_added_read_changed_listed_by_date_and_deleted()
        {
            var controller = _host.Controller<EarnedLeavesController>("earned_leaves");
            var adapter = _host.Resolve<IEarnedLeaveBusinessAdapter>();
            // The controller answers with a bare Created status, unlike the reason controller's
            // created result. The second leave is inserted through the adapter directly.
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(controller.Post(new EarnedLeaveDTO { EmployeeId = 700, AbsenceTypeId = 1, EarnedDate = new DateTime(2029, 1, 1), EarnedDays = 14 })).StatusCode);
            adapter.Insert(new EarnedLeaveDTO { EmployeeId = 700, AbsenceTypeId = 2, EarnedDate = new DateTime(2029, 6, 1), EarnedDays = 3 });

            // Type 0 returns both leaves, type 2 only the second. The expected order 14 then 3
            // matches both insert order and earned date.
            var all = adapter.GetLeaves(700, 0, new DateTime(2028, 1, 1), new DateTime(2030, 1, 1));
            Assert.Equal(new[] { 14.0, 3.0 }, all.Select(e => e.EarnedDays));
            Assert.Single(adapter.GetLeaves(700, 2, new DateTime(2028, 1, 1), new DateTime(2030, 1, 1)));
            // The window from 2029-07-01 excludes both earned dates (2029-01-01 and 2029-06-01),
            // so the date range filters on EarnedDate.
            Assert.Empty(adapter.GetLeaves(700, 0, new DateTime(2029, 7, 1), new DateTime(2030, 1, 1)));

            var first = all[0];
            first.EarnedDays = 20;
            Assert.IsType<OkResult>(_host.Controller<EarnedLeavesController>("earned_leaves/" + first.EarnedLeaveId).Put(first.EarnedLeaveId, first));
            Assert.Equal(20, Assert.IsType<OkNegotiatedContentResult<EarnedLeaveDTO>>(_host.Controller<EarnedLeavesController>("x").Get(first.EarnedLeaveId)).Content.EarnedDays);
            // An unknown id answers NotFound instead of creating a record.
            Assert.IsType<NotFoundResult>(_host.Controller<EarnedLeavesController>("x").Put(9999, new EarnedLeaveDTO { EarnedLeaveId = 9999 }));

            // Delete's result is not checked; the NotFound from Get afterwards proves the removal.
            _host.Controller<EarnedLeavesController>("x").Delete(first.EarnedLeaveId);
            Assert.IsType<NotFoundResult>(_host.Controller<EarnedLeavesController>("x").Get(first.EarnedLeaveId));
        }

        [Fact]
        public void Absence_documents_are_uploaded_listed_printed_as_a_form_and_deleted()
        {
            HostFixture.Employee(500, "Doc", null);
            var type = LeaveTests.AbsenceType(_host, "DOC");
            // Insert returns the new leave's id, used as the document's Id: a one-day leave with
            // work resuming on 6 January.
            var leave = _host.Resolve<ILeaveBusinessAdapter>().Insert(new LeaveApiDTO { EmployeeId = 500, AbsenceTypeId = type, BeginDate = new DateTime(2032, 1, 5), BackToWorkDate = new DateTime(2032, 1, 6) });
            var controller = _host.Controller<AbsenceDocumentController>("absencedocument");
            var upload = new AbsenteeDocumentDTO { Id = leave, Document = new DocumentDTO { FileName = "report.txt", FileType = "text/plain", Content = Encoding.UTF8.GetBytes("doctor's note") } };

            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(controller.Post(upload)).StatusCode);
            // Id 98765 matches no leave, and the controller answers 303 SeeOther instead of
            // Created.
            Assert.Equal(HttpStatusCode.SeeOther, Assert.IsType<StatusCodeResult>(controller.Post(new AbsenteeDocumentDTO { Id = 98765, Document = upload.Document })).StatusCode);

            var list = Assert.IsType<OkNegotiatedContentResult<PagedResult<AbsenteeDocumentDTO>>>(_host.Controller<AbsenceDocumentController>("absencedocument/absence_documents?absenceId=" + leave).GetAbsenceDocument(leave)).Content;
            var document = list.Items.Single();
            // The length is 13 because "doctor's note" encodes to 13 UTF-8 bytes (6 + 2 + 1 + 4
            // for "doctor", "'s", the space and "note").
            Assert.Equal(new object[] { "report.txt", 13 }, new object[] { document.Document.FileName, document.Document.ContentLength });

            var form = (AbsenteeDocumentFormDTO)Assert.IsType<OkNegotiatedContentResult<object>>(_host.Controller<AbsenceDocumentController>("absencedocument/absence_document_form?absenceId=" + leave + "&contentType=PDF").PrintReport(leave, ReportContentTypeEnum.PDF)).Content;
            Assert.Equal("application/pdf", form.ContentType);
            // A PDF file starts with the bytes "%PDF", so this checks that the form is a real PDF
            // and not just labelled as one.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(form.Content, 0, 4));

            Assert.Equal(HttpStatusCode.NoContent, Assert.IsType<StatusCodeResult>(controller.Delete(document.DocumentId)).StatusCode);
            // The list is read through the business interface rather than the controller,
            // confirming the document is gone from storage.
            Assert.Empty(_host.Resolve<Dorlevel.HR.Business.Interfaces.Api.Leave.IAbsenceDocumentBusiness>().GetAbsenceDocumentList(leave));
        }
    }
}
