/*
 * Exposes the logged-in employee's payroll data through the injected payroll adapter: working
 * conditions, payslip documents, and the pay agreement status for a pair of year and month
 * periods. Every action reads the employee id from the authenticated login, so callers never pass
 * it. Payslips come back from the adapter as a byte array and are returned as one Base64 string in
 * the response body.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Adapters.Finance;
using Dorlevel.HR.DTO.Payroll;
using ObreVio.Objects.Domain.Finance;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Finance
{
    [RoutePrefix("api/v1/payroll")]
    public class PayrollController : BaseApiController
    {
        /// <summary>
        /// Set once by constructor injection and shared by every action.
        /// </summary>
        private readonly IPayrollBusinessAdapter _businessAdapter;

        public PayrollController(IPayrollBusinessAdapter businessAdapter)
        {
            _businessAdapter = businessAdapter;
        }

        /// <summary>
        /// Kullanıcının çalışma koşullarını getirir
        /// </summary>
        [Route("me/payroll_info")]
        [ResponseType(typeof(PayrollDTO))]
        public IHttpActionResult GetPayrollInfo()
        {
            // The query string is validated only here, and its parsed values are not passed on to
            // the adapter.
            var query = QueryStringHelper.ParseQueryString(Request);
            if (query.HasError())
                return Content(System.Net.HttpStatusCode.BadRequest, query.ValidationErrors);

            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _businessAdapter.GetPayrollInfo(employeeId);

            return Ok(result);
        }

        /// <summary>
        /// Kullanıcının bordrosunu alır (Desteklenen formatlar: Pdf)
        /// </summary>
        /// <param name="company">Şirket</param>
        /// <param name="code">Bordro Kodu</param>
        /// <param name="year">Yıl</param>
        /// <param name="month">Ay</param>
        /// <param name="yearEnd">Bitiş Yılı</param>
        /// <param name="monthEnd">Bitiş Ayı</param>
        /// <param name="pw">Parola</param>
        /// <returns>Base64 string</returns>
        [Route("me/payroll_payslip")]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetPayrollPayslip(
            [FromUri]string company,
            [FromUri]string code,
            [FromUri]int year,
            [FromUri]int month,
            [FromUri]int? yearEnd = 0,
            [FromUri]int? monthEnd = 0,
            [FromUri]string pw = null)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // When omitted, yearEnd and monthEnd default to 0 and pw to null. All of them go to
            // the adapter unchanged, together with the login's employee id.
            var pdfInbase = System.Convert.ToBase64String(_businessAdapter.GetPayrollPayslip(employeeId, company, code, year, month, yearEnd, monthEnd, pw));
            return Ok(pdfInbase);
        }
        
        [Route("me/payroll_payslip_mobile")]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetPayrollPayslipForMobile(
            [FromUri]string company,
            [FromUri]string code,
            [FromUri]int year,
            [FromUri]int month,
            [FromUri]int? yearEnd = 0,
            [FromUri]int? monthEnd = 0,
            [FromUri]string pw = null)
        {

            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // Uses the same parameters and encoding as GetPayrollPayslip; only the adapter method
            // differs.
            var pdfInbase = System.Convert.ToBase64String(_businessAdapter.GetPayrollPayslipForMobile(employeeId, company, code, year, month, yearEnd, monthEnd, pw));
            return Ok(pdfInbase);
        }

        /// <summary>
        /// Kullanıcının maaş mutabakat durumunu alır
        /// </summary>
        [Route("me/get_payroll_agreement_status")]
        [ResponseType(typeof(PayrollAgreementInfoDTO))]
        public IHttpActionResult GetPayrollAgreementStatus(
            [FromUri]int firstYear, 
            [FromUri]int firstMonth, 
            [FromUri]int secondYear, 
            [FromUri]int secondMonth)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // The two year and month pairs are passed to the adapter exactly as received.
            var result = _businessAdapter.GetPayrollAgreementStatus(employeeId, firstYear, firstMonth, secondYear, secondMonth);
            return Ok(result);
        }

        /// <summary>
        /// Kullanıcının maaş mutabakat durumunu set eder
        /// </summary>
        [Route("me/set_payroll_agreement_status")]
        public IHttpActionResult SetPayrollAgreementStatus(
            [FromUri]int firstYear,
            [FromUri]int firstMonth,
            [FromUri]int secondYear,
            [FromUri]int secondMonth)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // With no verb attribute and a name that matches no verb prefix, Web API routes only
            // POST to this action. On success it returns 201 with no body.
            _businessAdapter.SetPayrollAgreementStatus(employeeId, firstYear, firstMonth, secondYear, secondMonth);
            return StatusCode(System.Net.HttpStatusCode.Created);
        }
    }
}
