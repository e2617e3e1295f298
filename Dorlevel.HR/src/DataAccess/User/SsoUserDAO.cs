using System;

namespace Dorlevel.HR.DataAccess.User
{
    public class SsoUserDAO
    {
        public Dorlevel.HR.Entity.User.SsoUserEntity GetSsoUserByUsername(string username) { throw new System.NotImplementedException(); }
    }
}
