/*
 * Logs a user in by first requiring a non-empty username and password. It then checks the
 * credentials and the module right through PayrollIntegration.Instance, and on success stores the
 * user's name and id in UserModel.CurrentUser. Each failed step raises an exception carrying a
 * user-facing message.
 */
using System;
using KVKK.Business.Interfaces.Login;
using KVKK.DataAccess.Login;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain;
using KVKK.Business.Interfaces.PayrollIntegration;
using KVKK.Business.Integration;

namespace KVKK.Business.Login
{
    public class LoginBusiness : ILoginBusiness
    {
        private ILoginRepository _loginRepository;

        public LoginBusiness()
        {
            _loginRepository = new LoginRepository();
        }
        /// <summary>
        /// Returns an empty string when both values are present; the username is checked first, so
        /// when both are empty only the username message comes back.
        /// </summary>
        public string ValidateUser(string username, string password)
        {

            string validateMessage = string.Empty;

            if (string.IsNullOrEmpty(username))
            {
                validateMessage = "Kullanıcı Adı boş olamaz.";
                return validateMessage;
            }

            if (string.IsNullOrEmpty(password))
            {
                validateMessage = "Şifre boş olamaz.";
                return validateMessage;
            }

            return validateMessage;
        }

        public bool DoLogin(string username, string password)
        {
            string validateMessage = ValidateUser(username, password);

            if (!string.IsNullOrEmpty(validateMessage))
            {
                throw new Exception(validateMessage);
            }

            // The returned id is 0 for rejected credentials; a nonzero id is then used for the
            // rights check.
            int ssoUserId = PayrollIntegration.Instance.IsUserValid(username, password);

            if (ssoUserId == 0) /// Kullanıcı adı/şifre hatalı
            {
                throw new Exception("Kullanıcı adı veya şifre hatalı.");
            }

            bool userHasRight = PayrollIntegration.Instance.IsUserHasRight(ssoUserId);

            if (!userHasRight)
            {
                throw new Exception("Kullanıcının KVKK modülü için yetkisi bulunmamaktadır.");
            }

            if (ssoUserId > 0 && userHasRight)
            {
                /// Login operation
                UserModel.CurrentUser.UserName = username;
                UserModel.CurrentUser.Id = ssoUserId;

                return true;
            }

            return false;
        }
    }
}
