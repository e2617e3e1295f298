/*
 * Answers the payroll integration contract for Tiger HR with payroll by passing each call to one
 * repository query. The constructor builds the five repositories once; they and the constants are
 * protected so subclasses can use them. Credentials are checked as an SSO user, with username and
 * password both encrypted first. The right check uses the module and program numbers declared
 * here. ManageScriptVersion is empty, so nothing runs for script versions.
 */
using KVKK.Business.Interfaces.PayrollIntegration;
using KVKK.DataAccess.Common;
using KVKK.DataAccess.Employee;
using KVKK.DataAccess.Login;
using KVKK.DataAccess.Permission;
using KVKK.Entity.Common;
using KVKK.Entity.Employee;
using KVKK.Entity.Permission;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain.Permission;
using KVKK.ScriptRunner.ScriptManager;
using System.Collections.Generic;

namespace KVKK.Business.Integration
{
    public class TigerHrWithPayrollIntegration : IPayrollIntegration
    {
        /// <summary>
        /// These are passed to IsSsoUserHasRight; DorlevelHrWithPayrollIntegration declares the
        /// same numbers.
        /// </summary>
        protected const int _KVKKRightModuleNumber = 401;
        protected const int _KVKKRightProgramNumber = 40;
        protected const string _anonymousQueryKey = "OZLUKID";

        protected readonly ILoginRepository _loginRepository;
        protected readonly IPermissionRepository _permissionRepository;
        protected readonly IEmployeeRepository _employeeRepository;
        protected readonly ICompanyRepository _companyRepository;
        protected readonly IFirmRepository _firmRepository;

        public TigerHrWithPayrollIntegration()
        {
            _loginRepository = new LoginRepository();
            _permissionRepository = new PermissionRepository();
            _employeeRepository = new EmployeeRepository();
            _companyRepository = new CompanyRepository();
            _firmRepository = new FirmRepository();
        }

        /// <summary>
        /// Returns the same key constant value as the Dorlevel with-payroll integration.
        /// </summary>
        public string AnonymousQueryKey => _anonymousQueryKey;

        /// <summary>
        /// Firm and company lookups reuse the BP queries, unlike the Dorlevel integration.
        /// </summary>
        public IList<FirmEntity> GetAllFirms()
        {
            return _firmRepository.GetAllForBP();
        }

        public IList<CompanyEntity> GetCompanyByFirm(int firmCode)
        {
            return _companyRepository.GetByFirmForBP(firmCode);
        }

        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter)
        {
            // The grid, multiple-permission and anonymization queries are the Tiger HR with
            // payroll variants, unlike the firm and company lookups.
            return _employeeRepository.GetMultipleAddPermissionEmployeeGridListForTigeHrWithPayroll(filter);
        }

        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
           return _permissionRepository.GetMultiplePermissionGridForTigeHrWithPayroll(permissionFilter);
        }

        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            // The result is returned unchanged; PermissionBusiness.GetPermissionAnonymGrid then
            // adds category and column display names from the model catalog.
            return _permissionRepository.GeneratePermissionAnonymGridForTigerHrWithPayroll(permissionFilter);
        }

        public bool IsUserHasRight(int ssouserid)
        {
            return _loginRepository.IsSsoUserHasRight(ssouserid, _KVKKRightModuleNumber, _KVKKRightProgramNumber);
        }

        public int IsUserValid(string username, string password)
        {
            string encryptedUsername = SecurityHelper.GetEnryptedUsername(username);
            string encryptedPassword = SecurityHelper.GetEnryptedPassword(password);

            // The returned id goes to DoLogin, which rejects 0 as wrong credentials and otherwise
            // passes it to IsUserHasRight.
            return _loginRepository.IsSsoUserValid(encryptedUsername, encryptedPassword);
        }

        public void ManageScriptVersion()
        {

        }
    }
}
