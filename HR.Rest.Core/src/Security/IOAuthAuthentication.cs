/*
 * Login session contract: each call takes a LoginInfo and reports its outcome as an AuthResult.
 */
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security.OAuth;

namespace HR.Rest.Core.Security
{
    public interface IOAuthAuthentication
    {
        AuthResult LogIn(LoginInfo loginInfo);

        AuthResult CheckLogIn(LoginInfo loginInfo);

        AuthResult LogOff(LoginInfo loginInfo);
    }
}
