/*
 * Posts two documents for the signed-in employee through the document controller and inserts a
 * third row for a different employee directly through NPersister. It then checks that the list
 * route returns only the two posted documents, in posting order. LogonDetail.Current is set from
 * the controller's login before any Post.
 */
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Employee;
using HRRest.Tests;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Enums;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>The signed-in employee's documents: added as the personal information page does, listed apart from another employee's.</summary>
    public class EmployeeDocumentTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Host shared by every test in the class through the xUnit class fixture.
        /// </summary>
        private readonly HostFixture _host;

        public EmployeeDocumentTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Builds the document controller on a path under employeeDocument; an empty path gives the
        /// base route.
        /// </summary>
        private EmployeeDocumentController Documents(string path) => SignedIn.Controller<EmployeeDocumentController>(_host, "employeeDocument" + path);

        [Fact]
        public void Documents_added_for_the_signed_in_employee_are_listed_and_another_employees_are_not()
        {
            // A request of its own after the sign-in: its logon holds the bearer session's user.
            LogonDetail.Current = new LogonDetail { UserId = Documents("").AuthInfo.LoginInfo.UserId };
            foreach (var name in new[] { "cv.pdf", "diploma.png" })
            {
                // FileType is the text after the first dot, so "cv.pdf" gives "pdf"; the two-byte
                // content is kept with database storage and Pending approval.
                var body = new EmployeeDocumentDTO { ApprovalStatus = DocumentApprovalStatusEnum.Pending, Document = new DocumentDTO { FileName = name, FileType = name.Split('.')[1], Content = new byte[] { 1, 2 }, StorageType = DocStorageTypeEnum.Database } };
                Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(Documents("").Post(body)).StatusCode);
            }
            using (var persister = new NPersister())
            {
                // The id is one above the largest existing document id so the insert cannot
                // collide; Max would throw on an empty table, which cannot happen after the two
                // posts.
                var id = persister.Session.QueryOver<EmployeeDocumentEntity>().List().Max(d => d.Id) + 1;
                // The row belongs to SignedIn.EmployeeId + 1, an employee other than the signed-in
                // one, and must not appear in the list.
                persister.Session.Save(new EmployeeDocumentEntity { Id = id, DocumentId = id, EmployeeId = SignedIn.EmployeeId + 1, FileName = "theirs.pdf", InternalStorageType = unchecked((byte)DocStorageTypeEnum.None) });
                persister.Commit();
                persister.Session.Clear();
            }

            var listed = EmployeeTests.Content<PagedResult<EmployeeDocumentDTO>>(Documents("/List").GetDocument());
            Assert.Equal(new[] { "cv.pdf", "diploma.png" }, listed.Items.Select(d => d.Document.FileName));
        }
    }
}
