/*
 * Implements the payroll integration contract for BP by passing each call to a BP-specific
 * repository query. The constructor creates one instance of each repository, and each method is a
 * single delegation with no state beyond those repositories. The login check encrypts only the
 * password through SecurityHelper before the credentials reach the repository. Script versioning
 * is handed to BPScriptManager.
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
    public class BPPayrollIntegration : IPayrollIntegration
    {
        private const int _KVKKRightModuleNumber = 301;
        private const int _KVKKRightProgramNumber = 267;
        private const string _anonymousQueryKey = "PERREF";

        private readonly ILoginRepository _loginRepository;
        private readonly IPermissionRepository _permissionRepository;
        private readonly IEmployeeRepository _employeeRepository;
        private readonly ICompanyRepository _companyRepository;
        private readonly IFirmRepository _firmRepository;

        public BPPayrollIntegration()
        {
            _loginRepository = new LoginRepository();
            _permissionRepository = new PermissionRepository();
            _employeeRepository = new EmployeeRepository();
            _companyRepository = new CompanyRepository();
            _firmRepository = new FirmRepository();
        }

        /// <summary>
        /// Exposes the key constant used for anonymous queries; the other integrations return their
        /// own constant.
        /// </summary>
        public string AnonymousQueryKey => _anonymousQueryKey;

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
            return _employeeRepository.GetMultipleAddPermissionEmployeeGridListForBP(filter);
        }

        public IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetMultiplePermissionGridForBP(permissionFilter);
        }

        public IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter)
        {
            return _permissionRepository.GetPermissionAnonymGridForBP(permissionFilter);
        }

        public bool IsUserHasRight(int ssouserid)
        {
            return _loginRepository.IsBPUserHasRight(ssouserid);
        }

        public int IsUserValid(string username, string password)
        {
            // Only the password goes through SecurityHelper; the username reaches the repository
            // as given, unlike the SSO-based integrations, which encrypt both.
            string encryptedPassword = SecurityHelper.GetEnryptedBPPassword(password);

            // The result is used by LoginBusiness.DoLogin as the user id, with 0 meaning the
            // credentials were rejected.
            return _loginRepository.IsBPUserValid(username,encryptedPassword);
        }

        public void ManageScriptVersion()
        {
            // A new BPScriptManager is created on each call, so no script state is kept between
            // calls.
            var manager = new BPScriptManager();
            manager.ManageScriptVersion();
        }
    }
}
