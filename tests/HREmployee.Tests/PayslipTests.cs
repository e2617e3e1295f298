/*
 * Checks that the mobile payslip endpoint shows the signed-in employee only their own payslip. The
 * test saves two payslips for May 2031 under company "1": one for SignedIn.EmployeeId and one for
 * employee 501. It then asks for each by code through Page. Page takes a controller carrying
 * employee 500's token, passes company and code through Encryption.GetAes, decodes the Base64
 * content of the OK result as a PDF, and returns page 1's raw content stream as text.
 */
using System;
using System.Text;
using System.Web.Http.Results;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Entity.Payroll;
using Dorlevel.HR.Lib;
using HR.Rest.WebApi.Controllers.v1.Finance;
using HRRest.Tests;
using iTextSharp.text.pdf;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>The mobile payslip: company and code come AES-encoded; only the signed-in employee's own payroll code is shown.</summary>
    public class PayslipTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public PayslipTests(HostFixture host)
        {
            _host = host;
        }

        private string Page(string code)
        {
            var payroll = SignedIn.Controller<PayrollController>(_host, "payroll/me/payroll_payslip_mobile");
            LogonDetail.Current = null; // a request of its own, after the sign-in
            // Assert.IsType fails the test unless the call returns OK with string content. So
            // asking for another employee's code must still succeed; only the other payslip's
            // figures must be absent.
            var pdf = Convert.FromBase64String(Assert.IsType<OkNegotiatedContentResult<string>>(
                payroll.GetPayrollPayslipForMobile(Encryption.GetAes("1", true), Encryption.GetAes(code, true), 2031, 5)).Content);
            // iTextSharp pages are 1-based. GetPageContent gives the raw content stream rather
            // than extracted text, so the assertions only match text written there literally.
            return Encoding.UTF8.GetString(new PdfReader(pdf).GetPageContent(1));
        }

        [Fact]
        public void The_signed_in_employee_gets_their_own_payslip_and_not_another_ones()
        {
            using (var persister = new NPersister())
            {
                // The company "1" and year/month 2031/5 here must match the arguments Page sends.
                persister.Session.Save(new PayslipEntity { Id = 500, EmployeeId = SignedIn.EmployeeId, Company = "1", Code = "P500", Year = 2031, Month = 5, Content = "Net 2000" });
                persister.Session.Save(new PayslipEntity { Id = 501, EmployeeId = 501, Company = "1", Code = "P501", Year = 2031, Month = 5, Content = "Net 2100" });
                persister.Commit();
            }

            Assert.Contains("Net 2000", Page("P500"));
            // Code P501 belongs to employee 501, not the signed-in 500, so its net figure must not
            // reach the page.
            Assert.DoesNotContain("Net 2100", Page("P501"));
        }
    }
}
