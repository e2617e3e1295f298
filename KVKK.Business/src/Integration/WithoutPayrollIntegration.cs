/*
 * Serves logins, rights and lookups for setups without payroll by forwarding each query to one of
 * five repositories created in its constructor. Firm and company lookups share the Dorlevel
 * queries; the three grid queries use without-payroll repository methods, and the right check uses
 * module 401 with program 40. Fields and constants are protected and only GetAllFirms is virtual,
 * so a derived type can reuse the repositories but can replace only the firm lookup by override.
 */
using KVKK.DataAccess.Common;
using KVKK.DataAccess.Employee;
using KVKK.DataAccess.Login;
using KVKK.DataAccess.Permission;
using KVKK.Entity.Common;
using KVKK.Entity.Permission;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;

namespace KVKK.Business.Integration
{
    /// <summary>
    /// Integration for setups without payroll; firm and company lookups reuse the Dorlevel queries,
    /// while grids use the without-payroll queries.
    /// </summary>
    public class WithoutPayrollIntegration : Interfaces.PayrollIntegration.IPayrollIntegration
    {
        protected readonly ILoginRepository _loginRepository;
        protected readonly IPermissionRepository _permissionRepository;
        protected readonly IEmployeeRepository _employeeRepository;
        protected readonly ICompanyRepository _companyRepository;
        protected readonly IFirmRepository _firmRepository;

        //herhangi progrma/modül değişikliğinde etkilenecek
        protected const int _KVKKRightModuleNumber = 401;
        /// <summary>
        /// Together with module 401, this pair is what IsSsoUserHasRight checks here, so a user
        /// holding only the Dorlevel pair fails IsUserHasRight in this integration.
        /// </summary>
        protected const int _KVKKRightProgramNumber = 40;
        /// <summary>
        /// Query key name used for anonymous permission lookups; it matches the Dorlevel
        /// integration's key.
        /// </summary>
        protected const string _anonymousQueryKey = "OZLUKID";

        public WithoutPayrollIntegration()
        {
            _loginRepository = new LoginRepository();
            _permissionRepository = new PermissionRepository();
            _employeeRepository = new EmployeeRepository();
            _companyRepository = new CompanyRepository();
            _firmRepository = new FirmRepository();
        }

        public string AnonymousQueryKey { get { return _anonymousQueryKey; } }

        /// <summary>
        /// This is the only virtual member; the other methods are not virtual, so an override can
        /// change the firm query alone.
        /// </summary>
        public virtual IList<FirmEntity> GetAllFirms()
        {
            return _firmRepository.GetAllForDorlevel();
        }

        public IList<CompanyEntity> GetCompanyByFirm(int firmCode)
        {
            return _companyRepository.GetByFirmForDorlevel(firmCode);
        }

        public IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter)
        {
            return _employeeRepository.GetMultipleAddPermissionEmployeeGridListForWithoutPayroll(filter);
        }

        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetMultiplePermissionGridForWithoutPayroll(permissionFilter);
        }

        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetPermissionAnonymGridForWithoutPayroll(permissionFilter);
        }

        public bool IsUserHasRight(int ssouserid)
        {
            return _loginRepository.IsSsoUserHasRight(ssouserid, _KVKKRightModuleNumber, _KVKKRightProgramNumber);
        }

        /// <summary>
        /// Uses the same encryption and login query as the Dorlevel integration, so an account
        /// validates the same way under either product; only the right check differs.
        /// </summary>
        public int IsUserValid(string username, string password)
        {
            string encryptedUser = SecurityHelper.GetEnryptedUsername(username);
            string encryptedPassword = SecurityHelper.GetEnryptedPassword(password);

            return _loginRepository.IsSsoUserValid(encryptedUser, encryptedPassword);
        }

        public void ManageScriptVersion()
        {

        }
    }
}
