using System;
using System.Linq;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity.User;
using Dorlevel.HR.Lib.Exception.Custom;
using Dorlevel.HR.Lib.Mail;
using NHibernate.Criterion;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.Business.User
{
    /// <summary>
    /// Forgot password: the SSO user of the employee with the e-mail address (work or personal) gets
    /// a one-time token, handed to the SSO service, which validates it and changes the password with
    /// it; the mail carries the self-service link (stored setting B2EUrl) that opens the token.
    /// </summary>
    public class UserBusiness
    {
        public void SendForgotPasswordEmail(object emailAddress)
        {
            var email = Convert.ToString(emailAddress)?.Trim();
            var ssoUserId = string.IsNullOrEmpty(email) ? null : HRSession.Run(s =>
            {
                var employees = s.CreateCriteria<EmployeeCommuncationDTO>()
                    .Add(Restrictions.Or(Restrictions.Eq("WorkEmail", email).IgnoreCase(), Restrictions.Eq("PersonalEmail", email).IgnoreCase()))
                    .List<EmployeeCommuncationDTO>().Select(e => (int?)e.EmployeeId).ToList();
                return s.QueryOver<HRUserBaseEntity>().Where(u => u.SsoUserId != null).List()
                    .Where(u => employees.Contains(u.EmployeeId)).Select(u => u.SsoUserId).FirstOrDefault();
            });
            if (ssoUserId == null)
                throw new ApiEmployeeEmailNotDefinedException("No user has the e-mail address " + email + ".");

            var token = Guid.NewGuid().ToString("N");
            var added = SsoClient.Instance().AddForgotPasswordToken(token, ssoUserId.Value);
            if (added.ResultCode != ResultCodes.Success)
                throw new ApiEmployeeEmailNotDefinedException(added.ResultMessage);
            var site = HRSession.Run(s => s.Get<SettingsDTO>("B2EUrl")?.Value) ?? string.Empty;
            HRMailSender.Send(email, "Password reset",
                "To set a new password, open " + site.TrimEnd('/') + "/Authentication/ValidateForgotPasswordToken?forgotPasswordToken=" + token);
        }
    }
}
