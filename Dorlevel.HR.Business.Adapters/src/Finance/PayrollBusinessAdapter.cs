/*
 * Exposes payroll data to callers: the pay periods of an employee, payslip documents as byte
 * arrays, and payroll agreement status. Payslip requests go to a PayrollBusiness built in the
 * constructor, and agreement status goes to the injected IPayrollAgreementBusiness. Period data
 * comes from a payroll integration picked at call time from product configuration. The mobile
 * payslip path adds decoding and an ownership check in front of the same lookup the plain payslip
 * method uses. The constructor does not set ModuleNo or ProgramNo, so both start at zero.
 */
using Dorlevel.HR.Business.Interfaces.Payroll;
using Dorlevel.HR.Business.Payroll;
using Dorlevel.HR.DTO.Payroll;
using ObreVio.Objects.Domain.Finance;

namespace Dorlevel.HR.Business.Adapters.Finance
{
    public class PayrollBusinessAdapter:IPayrollBusinessAdapter
    {
        private readonly PayrollBusiness _business;
        private readonly PeriodBusiness _periodBusiness;
        private readonly IPayrollAgreementBusiness _payrollAgreementBusiness;
        public short ModuleNo { get; set; }
        public int ProgramNo { get; set; }

        public PayrollBusinessAdapter(IPayrollAgreementBusiness payrollAgreementBusiness)
        {
            _business = new PayrollBusiness();
            _periodBusiness = new PeriodBusiness();
            _payrollAgreementBusiness = payrollAgreementBusiness;
        }

        public PayrollDTO GetPayrollInfo(int employeeId)
        {
            var model = new PayrollDTO();

            // Periods are loaded only when the ShowEmployeePayrollOnB2E setting is on; otherwise
            // PayrollPeriods keeps the default from the new PayrollDTO.
            if (Lib.SettingsHelper.Instance.ShowEmployeePayrollOnB2E)
            {
                // The configured integration mode indexes PayrollMode.BusineeClasses to pick an
                // implementation, which CalculationHelper.GetInstance returns as
                // IPayrollIntegration.
                var integration = Lib.Helpers.Calculation.CalculationHelper.GetInstance<Integration.Payroll.IPayrollIntegration>(DTO.Enums.PayrollMode.BusineeClasses[Lib.ProductConf.PayrollIntegrationMode]);
                model.PayrollPeriods = integration.GetPayrollPeriods(employeeId);
            }

            // PayrollAgreement is always a new empty DTO here; the real agreement status is read
            // separately through GetPayrollAgreementStatus.
            model.PayrollAgreement = new PayrollAgreementDTO();
            return model;
        }

        /// <summary>
        /// yearEnd and monthEnd default to 0 and pw to null; every argument reaches PayrollBusiness
        /// unchanged.
        /// </summary>
        public byte[] GetPayrollPayslip(int employeeId, string company, string code, int @year, int @month, int? yearEnd = 0, int? monthEnd = 0, string pw = null)
        {
            return _business.GetPayrollPayslip(employeeId, company, code, year, month, yearEnd, monthEnd, pw);
        }

        public byte[] GetPayrollPayslipForMobile(int employeeId, string company, string code, int @year, int @month, int? yearEnd = 0, int? monthEnd = 0, string pw = null)
        {
            // Company and code arrive AES-encoded: they are decoded first, and the ownership check
            // and the lookup see the decoded values.
            company = Lib.Encryption.GetAes(company);
            code = Lib.Encryption.GetAes(code);
            // When the decoded code does not belong to the logged-in user, the caller gets PDF
            // bytes built from the translated PLL_0001 text instead of the payslip, not an
            // exception.
            if (!_business.IsPayrollForLoggedUser(code))
            {
                return _business.GetPdfBytesByText(Framework.Resource.NLanguageResource.Translate(Resource.LangPayroll.PLL_0001));
            }
            return _business.GetPayrollPayslip(employeeId, company, code, @year, @month, yearEnd, monthEnd, pw);
        }

        public PayrollAgreementInfoDTO GetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            return _payrollAgreementBusiness.GetPayrollAgreementStatus(employeeId, firstYear, firstMonth, secondYear, secondMonth);
        }

        /// <summary>
        /// Takes the same two year/month pairs as GetPayrollAgreementStatus, forwards them to the
        /// injected business and returns its int result unchanged.
        /// </summary>
        public int SetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            return _payrollAgreementBusiness.SetPayrollAgreementStatus(employeeId, firstYear, firstMonth, secondYear, secondMonth);
        }
    }
}
