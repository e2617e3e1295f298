using System;

namespace Dorlevel.HR.DataAccess.User
{
    public static class UserDAO
    {
        public static string FetchEmpBySsoUserIdAndCompanyId(object id, string erpCompanyType, int company) { throw new System.NotImplementedException(); }
        public static string FetchEmpBySsoUserId(object id, string erpCompanyType, ref int company) { throw new System.NotImplementedException(); }
    }
}
