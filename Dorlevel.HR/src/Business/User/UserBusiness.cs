using System;

namespace Dorlevel.HR.Business.User
{
    public class UserBusiness
    {
        public void SendForgotPasswordEmail(object emailAddress) { throw new System.NotImplementedException(); }
    }
}
