/*
 * Exercises the per-employee record routes for certificates and relatives, building controllers on
 * employees/{id} paths and passing the id to each action. It checks that the route id scopes every
 * read, write and delete. One test creates a second employee through EmployeeController so that
 * records of two owners sit side by side. The other tests cover PUT and PATCH on a relative and
 * PATCH on bank account fields, each read back through Get.
 */
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.HR.DTO.Employee;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Employee;
using HRRest.Tests;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>The records an employee owns: added, listed, read and deleted only under their own employee.</summary>
    public class EmployeeRecordTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Host shared by every test in the class through the xUnit class fixture.
        /// </summary>
        private readonly HostFixture _host;

        public EmployeeRecordTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Builds a certificate controller on the given employee's certificates route; each action
        /// also receives the same id.
        /// </summary>
        private EmployeeCertificateController Certificates(int employeeId) => SignedIn.Controller<EmployeeCertificateController>(_host, "employees/" + employeeId + "/certificates");
        private EmployeeRelativeController Relatives(int employeeId) => SignedIn.Controller<EmployeeRelativeController>(_host, "employees/" + employeeId + "/relatives");

        [Fact]
        public void Records_are_added_to_an_employee_and_kept_apart_from_other_employees()
        {
            // A new employee created through the API serves as the second owner; its id comes from
            // the Created result.
            var other = Assert.IsType<CreatedNegotiatedContentResult<ObreVio.Objects.Domain.Employee.EmployeeRootDTO>>(SignedIn.Controller<EmployeeController>(_host, "employees")
                .Post(new ObreVio.Objects.Domain.Employee.EmployeeRootDTO { Employee = new ObreVio.Objects.UI.EmployeeCustomSearchDTO { Name = "Ece", Surname = "Kurt" } })).Content.EmployeeId;
            const int me = SignedIn.EmployeeId;

            // Two certificates for the signed-in employee must get distinct CertificateTraId
            // values.
            var first = Assert.IsType<CreatedNegotiatedContentResult<EmployeeCertificateDTO>>(Certificates(me).Post(me, new EmployeeCertificateDTO { EmployeeId = me })).Content.CertificateTraId;
            var second = Assert.IsType<CreatedNegotiatedContentResult<EmployeeCertificateDTO>>(Certificates(me).Post(me, new EmployeeCertificateDTO { EmployeeId = me })).Content.CertificateTraId;
            var theirs = Assert.IsType<CreatedNegotiatedContentResult<EmployeeCertificateDTO>>(Certificates(other).Post(other, new EmployeeCertificateDTO { EmployeeId = other })).Content.CertificateTraId;
            Assert.NotEqual(first, second);

            var mine = EmployeeTests.Content<PagedResult<EmployeeCertificateDTO>>(Certificates(me).Get(me));
            // The list holds only the employee's own certificates, in creation order.
            Assert.Equal(new[] { first, second }, mine.Items.Select(c => c.CertificateTraId));
            // Another employee's certificate requested under my route gives NotFound, for reading
            // and deleting alike.
            Assert.IsType<NotFoundResult>(Certificates(me).Get(me, theirs));
            Assert.IsType<NotFoundResult>(Certificates(me).Delete(me, theirs));
            // Deleting my own certificate gives 204 No Content and removes it from the list that
            // follows.
            Assert.Equal(HttpStatusCode.NoContent, Assert.IsType<StatusCodeResult>(Certificates(me).Delete(me, first)).StatusCode);
            Assert.Equal(new[] { second }, EmployeeTests.Content<PagedResult<EmployeeCertificateDTO>>(Certificates(me).Get(me)).Items.Select(c => c.CertificateTraId));

            // One relative per relative type on POST.
            Assert.IsType<CreatedNegotiatedContentResult<EmployeeRelativeDTO>>(Relatives(other).Post(other, new EmployeeRelativeDTO { EmployeeId = other, RelativeType = 1 }));
            // A second relative of type 1 for the same employee is refused with an error message;
            // type 2 is accepted, and type 1 is still accepted for a different employee.
            Assert.IsType<BadRequestErrorMessageResult>(Relatives(other).Post(other, new EmployeeRelativeDTO { EmployeeId = other, RelativeType = 1 }));
            Assert.IsType<CreatedNegotiatedContentResult<EmployeeRelativeDTO>>(Relatives(other).Post(other, new EmployeeRelativeDTO { EmployeeId = other, RelativeType = 2 }));
            Assert.IsType<CreatedNegotiatedContentResult<EmployeeRelativeDTO>>(Relatives(me).Post(me, new EmployeeRelativeDTO { EmployeeId = me, RelativeType = 1 }));
            // The route employee and the body EmployeeId disagree, which gives a plain BadRequest.
            Assert.IsType<BadRequestResult>(Relatives(me).Post(me, new EmployeeRelativeDTO { EmployeeId = other, RelativeType = 3 }));

            // An unknown employee id gives a 404 with a string body, not a bare NotFoundResult.
            Assert.Equal(HttpStatusCode.NotFound, Assert.IsType<NegotiatedContentResult<string>>(Certificates(9997).Get(9997)).StatusCode);
        }

        [Fact]
        public void A_put_without_a_body_id_replaces_the_relative_of_the_route()
        {
            const int me = SignedIn.EmployeeId;
            var id = Assert.IsType<CreatedNegotiatedContentResult<EmployeeRelativeDTO>>(Relatives(me).Post(me, new EmployeeRelativeDTO { EmployeeId = me, RelativeType = 5, Name = "Ada" })).Content.RelativeId;

            // The body carries no RelativeId; the route id decides which relative is replaced, as
            // reading back "Ayla" shows.
            Assert.IsType<OkResult>(Relatives(me).Put(me, id, new EmployeeRelativeDTO { EmployeeId = me, RelativeType = 5, Name = "Ayla" }));
            Assert.Equal("Ayla", EmployeeTests.Content<EmployeeRelativeDTO>(Relatives(me).Get(me, id)).Name);
        }

        [Fact]
        public void A_bank_account_and_a_relative_written_through_the_api_read_back_with_their_values()
        {
            const int me = SignedIn.EmployeeId;
            var bank = SignedIn.Controller<EmployeeBankAccountController>(_host, "employees/500/bank_account");
            // Only the second account's fields are patched, and all three read back unchanged.
            Assert.IsType<OkResult>(bank.Patch(me, new EmployeeBankAccountDTO { BankAccount2BankCode = "B7", BankAccount2AccountNo = "778899", BankAccount2Iban = "TR330006100519786457841326" }));
            var account = EmployeeTests.Content<EmployeeBankAccountDTO>(bank.Get(me));
            Assert.Equal(new[] { "B7", "778899", "TR330006100519786457841326" }, new[] { account.BankAccount2BankCode, account.BankAccount2AccountNo, account.BankAccount2Iban });

            var relative = new EmployeeRelativeDTO { EmployeeId = me, RelativeType = 4, Name = "Deniz", Surname = "Acar", DateOfBirth = new System.DateTime(2015, 3, 9), Gender = ObreVio.Objects.Enums.GenderEnum.Female };
            var id = Assert.IsType<CreatedNegotiatedContentResult<EmployeeRelativeDTO>>(Relatives(me).Post(me, relative)).Content.RelativeId;
            // The PATCH sends just GSM; the name, surname, birth date and gender posted before
            // must remain, as the read-back shows.
            Assert.IsType<OkResult>(Relatives(me).Patch(me, id, new EmployeeRelativeDTO { EmployeeId = me, GSM = "05321112233" }));
            var read = EmployeeTests.Content<EmployeeRelativeDTO>(Relatives(me).Get(me, id));
            Assert.Equal(new object[] { "Deniz", "Acar", new System.DateTime(2015, 3, 9), ObreVio.Objects.Enums.GenderEnum.Female, "05321112233" }, new object[] { read.Name, read.Surname, read.DateOfBirth, read.Gender, read.GSM });
        }
    }
}
