using System.Linq;
using Dorlevel.HR.DataAccess.Repository;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using NHibernate;

namespace Dorlevel.HR.DataAccess.User
{
    /// <summary>
    /// The employee number of an SSO user's HR user. HR users are keyed by company code: the
    /// company id followed by the ERP company type ("5RCNIK" for "%RCNIK%" and company 5).
    /// </summary>
    public static class UserDAO
    {
        public static string FetchEmpBySsoUserIdAndCompanyId(object id, string erpCompanyType, int company)
        {
            var ssoUserId = System.Convert.ToInt32(id);
            var code = company + erpCompanyType.Trim('%');
            var user = new Repository<HRUserBaseEntity>().Get(u => u.SsoUserId == ssoUserId && u.Company == code);
            return EmployeeNo(user);
        }

        /// <summary>With no company chosen: the only HR user of the SSO user (its company comes back in company); several throw NonUniqueResultException.</summary>
        public static string FetchEmpBySsoUserId(object id, string erpCompanyType, ref int company)
        {
            var ssoUserId = System.Convert.ToInt32(id);
            var type = erpCompanyType.Trim('%');
            var users = new Repository<HRUserBaseEntity>().GetAll(u => u.SsoUserId == ssoUserId && u.Company.EndsWith(type));
            if (users.Count > 1)
                throw new NonUniqueResultException(users.Count);
            var user = users.FirstOrDefault();
            if (user != null && int.TryParse(user.Company.Substring(0, user.Company.Length - type.Length), out var found))
                company = found;
            return EmployeeNo(user);
        }

        private static string EmployeeNo(HRUserBaseEntity user)
        {
            if (user == null || !user.EmployeeId.HasValue)
                return null;
            return new Repository<EmployeeAllEntity>().GetById(user.EmployeeId.Value)?.EmployeeNo;
        }
    }
}
