/*
 * Looks users up through the SSO service's shared WCF client and converts them into
 * NReportUserDTO. Both lookups treat any nonzero ResultCode as a failure and throw an exception
 * carrying the service's message. Every failure is written to EventLogManager and rethrown to the
 * caller. ReportApplication.GetReportList depends on GetUser to decide which reports a user may
 * see.
 */
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Services.Report.Contracts.DTOs;
using Dorlevel.Services.Report.Contracts.ServiceResults;
using SsoContracts = Dorlevel.Framework.SsoService.SsoContracts;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Services.Report.Business.Managers
{
    public class UserManager
    {
        public static ReportServiceUserResult GetUser(string Id)
        {
            try
            {
                // int.Parse throws a FormatException for non-numeric text such as "abc" and an
                // OverflowException beyond the int range. Both are logged and rethrown like SSO
                // errors.
                var verifyResult = NWcfClientConnectBase<SsoContracts.Interfaces.ISsoServiceImpl, SsoClient>.Instance().GetSsoUser(int.Parse(Id));
                // A ResultCode of 0 is the only value treated as success.
                if (verifyResult.ResultCode != 0) throw new System.Exception(verifyResult.ResultMessage);
                return new ReportServiceUserResult(ConvertToUserDTO(verifyResult.SsoUserDTO));
            }
            catch (System.Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }
        public static ReportServiceUserResult VerifyUser(string userName, string password)
        {
            try
            {
                var verifyResult = NWcfClientConnectBase<SsoContracts.Interfaces.ISsoServiceImpl, Dorlevel.Framework.SsoService.SsoClient.SsoClient>.Instance().VerifyUser(userName, password);
                if (verifyResult.ResultCode != 0) throw new System.Exception(verifyResult.ResultMessage);
                return new ReportServiceUserResult(ConvertToUserDTO(verifyResult.SsoUserDTO));
            }
            catch (System.Exception ex)
            {
                EventLogManager.Write(ex);
                throw ex;
            }
        }

        private static NReportUserDTO ConvertToUserDTO(SsoContracts.DTO.SsoUserDTO ssoUser)
        {
            // The result is null when NotAssigned holds or the Id is below 1, for example 0. So a
            // successful call can still carry a null User, and callers must check for that.
            if (ssoUser.NotAssigned() || ssoUser.Id < 1) return null;

            return new NReportUserDTO
            {
                Code = ssoUser.Id.ToString(),
                Id = ssoUser.Id,
                IsAdmin = ssoUser.IsAdmin,
                Name = ssoUser.NameSurname,
                UserName = ssoUser.Username
            };
        }
    }
}
