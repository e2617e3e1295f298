/*
 * Answers the payroll integration contract by passing each call to one repository query. The five
 * repositories are created once in the constructor and are protected, like the constants, so
 * subclasses can reuse them. Login encrypts both username and password and checks them as an SSO
 * user. The rights check passes this class's module and program numbers. ManageScriptVersion does
 * nothing, so no script step runs for this integration.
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
using System.Collections.Generic;

namespace KVKK.Business.Integration
{
    /// <summary>
    /// Dorlevel HR with payroll integration; it has the same SSO login and rights numbers as Tiger HR
    /// but its own Dorlevel firm, company and grid queries.
    /// </summary>
    public class DorlevelHrWithPayrollIntegration : IPayrollIntegration
    {
        /// <summary>
        /// These module and program numbers go to IsSsoUserHasRight and hold the same values as in
        /// TigerHrWithPayrollIntegration.
        /// </summary>
        protected const int _KVKKRightModuleNumber = 401;
        protected const int _KVKKRightProgramNumber = 40;
        protected const string _anonymousQueryKey = "OZLUKID";

        protected readonly ILoginRepository _loginRepository;
        protected readonly IPermissionRepository _permissionRepository;
        protected readonly IEmployeeRepository _employeeRepository;
        protected readonly ICompanyRepository _companyRepository;
        protected readonly IFirmRepository _firmRepository;

        public DorlevelHrWithPayrollIntegration()
        {
            _loginRepository = new LoginRepository();
            _permissionRepository = new PermissionRepository();
            _employeeRepository = new EmployeeRepository();
            _companyRepository = new CompanyRepository();
            _firmRepository = new FirmRepository();

        }

        public string AnonymousQueryKey => _anonymousQueryKey;

        public IList<FirmEntity> GetAllFirms()
        {
            return _firmRepository.GetAllForDorlevel();
        }

        public IList<CompanyEntity> GetCompanyByFirm(int firmCode)
        {
            return _companyRepository.GetByFirmForDorlevel(firmCode);
        }

        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter)
        {
            return _employeeRepository.GetMultipleAddPermissionEmployeeGridListForDorlevel(filter);
        }

        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetMultiplePermissionGridForDorlevel(permissionFilter);
        }

        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            // The anonymization grid uses a query specific to Dorlevel HR with payroll, while the
            // firm, company and multiple-permission queries use the general Dorlevel ones.
            return _permissionRepository.GetPermissionAnonymGridForDorlevelHrWithPayroll(permissionFilter);
        }

        public bool IsUserHasRight(int ssouserid)
        {
            // Checks the given SSO user id against the module and program constants declared in
            // this class.
            return _loginRepository.IsSsoUserHasRight(ssouserid, _KVKKRightModuleNumber, _KVKKRightProgramNumber);
        }

        public int IsUserValid(string username, string password)
        {
            string encryptedUsername = SecurityHelper.GetEnryptedUsername(username);
            string encryptedPassword = SecurityHelper.GetEnryptedPassword(password);

            // Returns the id used by DoLogin, where 0 is treated as invalid credentials.
            return _loginRepository.IsSsoUserValid(encryptedUsername, encryptedPassword);
        }

        public void ManageScriptVersion()
        {

        }
    }
}
