using System;
using Dorlevel.HR.Lib;

namespace Dorlevel.HR.DataAccess.Account
{
    public static class AccountDAO
    {
        public static void UpdateNetSession(Dorlevel.HR.Lib.LogonDetail logonDetail) { throw new System.NotImplementedException(); }
    }
}
