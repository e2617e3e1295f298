using KVKK.Entity.Common;
using KVKK.Entity.Employee;
using KVKK.Entity.Permission;
using KVKK.Objects.Domain.Permission;
using System.Collections.Generic;

namespace KVKK.Business.Interfaces.PayrollIntegration
{
    /// <summary>
    /// Business service for one connected product: its login, rights, firm, company and grid queries and its script management.
    /// </summary>
    public interface IPayrollIntegration
    {
        string AnonymousQueryKey { get; }
        IList<FirmEntity> GetAllFirms();
        IList<CompanyEntity> GetCompanyByFirm(int firmCode);
        IList<MultipleAddPermissionEmployeeGridEntity> GetMultipleAddPermissionEmployeeGridList(MultiplePermissionFilterDTO filter);
        IList<MultiplePermissionGridEntity> GetMultiplePermissionGrid(MultiplePermissionFilterDTO permissionFilter);
        IList<PermissionAnonymGridEntity> GetPermissionAnonymGrid(PermissionFilterDTO permissionFilter);
        bool IsUserHasRight(int ssouserid);
        int IsUserValid(string username, string password);
        void ManageScriptVersion();
    }
}
