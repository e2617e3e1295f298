/*
 * Serves the Dorlevel payroll product's logins, rights and lookups by forwarding each query to one
 * of five repositories it creates in its constructor. Credentials are encrypted with
 * SecurityHelper before the login lookup, and the right check pairs the SSO user id with fixed
 * module and program numbers. Firm, company, permission and employee lookups return repository
 * entities unchanged. Callers such as FirmBusiness and CompanyBusiness reach this class only
 * through PayrollIntegration.Instance after Init picks it.
 */
using System.Collections.Generic;
using KVKK.DataAccess.Common;
using KVKK.DataAccess.Employee;
using KVKK.DataAccess.Login;
using KVKK.DataAccess.Permission;
using KVKK.Entity.Common;
using KVKK.Entity.Permission;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain.Permission;

namespace KVKK.Business.Integration
{
    /// <summary>
    /// Integration for the full Dorlevel product; every grid query uses the Dorlevel-specific
    /// repository methods.
    /// </summary>
    public class DorlevelPayrollIntegration : Interfaces.PayrollIntegration.IPayrollIntegration
    {
        private readonly ILoginRepository _loginRepository;
        private readonly IPermissionRepository _permissionRepository;
        private readonly IEmployeeRepository _employeeRepository;

        private readonly ICompanyRepository _companyRepository;
        private readonly IFirmRepository _firmRepository;

        //herhangi progrma/modül değişikliğinde etkilenecek
        private const int _KVKKRightModuleNumber = 301;
        /// <summary>
        /// Module 301 and program 267 identify the KVKK right in Dorlevel; they differ from the
        /// without-payroll pair (401/40), so a user's right is product-specific.
        /// </summary>
        private const int _KVKKRightProgramNumber = 267;
        private const string _anonymousQueryKey = "OZLUKID";

        /// <summary>
        /// Each instance gets a fresh set of repositories; PayrollIntegration.Init creates one
        /// instance, so every caller of Instance shares these.
        /// </summary>
        public DorlevelPayrollIntegration()
        {
            _loginRepository = new LoginRepository();
            _permissionRepository = new PermissionRepository();
            _employeeRepository = new EmployeeRepository();
            _companyRepository = new CompanyRepository();
            _firmRepository = new FirmRepository();
        }

        public string AnonymousQueryKey { get { return _anonymousQueryKey; } }

        /// <summary>
        /// True only when the SSO user holds the Dorlevel module/program right above.
        /// </summary>
        public bool IsUserHasRight(int ssouserid)
        {
            return _loginRepository.IsSsoUserHasRight(ssouserid, _KVKKRightModuleNumber, _KVKKRightProgramNumber);
        }

        /// <summary>
        /// Both values are encrypted before the call, so the repository only ever sees the
        /// encrypted forms; whatever integer IsSsoUserValid returns is passed back unchanged.
        /// </summary>
        public int IsUserValid(string username, string password)
        {
            string encryptedUser = SecurityHelper.GetEnryptedUsername(username);
            string encryptedPassword = SecurityHelper.GetEnryptedPassword(password);

            return _loginRepository.IsSsoUserValid(encryptedUser, encryptedPassword);
        }

        /// <summary>
        /// Firm and company lookups use the same Dorlevel queries as WithoutPayrollIntegration, so
        /// the two differ only in the rights pair and the three grid queries.
        /// </summary>
        public IList<FirmEntity> GetAllFirms()
        {
            return _firmRepository.GetAllForDorlevel();
        }

        public IList<CompanyEntity> GetCompanyByFirm(int firmCode)
        {
            return _companyRepository.GetByFirmForDorlevel(firmCode);
        }

        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetPermissionAnonymGridForDorlevel(permissionFilter);
        }

        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetMultiplePermissionGridForDorlevel(permissionFilter);
        }

        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter)
        {
            return _employeeRepository.GetMultipleAddPermissionEmployeeGridListForDorlevel(filter);
        }

        public void ManageScriptVersion()
        {
            
        }

    }
}
