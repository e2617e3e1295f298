using System;

namespace Dorlevel.HR.DataAccess.User
{
    public class SsoUserDAO
    {
        public object GetSsoUserByUsername(object username) { throw new System.NotImplementedException(); }
    }
}
